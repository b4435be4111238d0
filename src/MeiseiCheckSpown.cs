/*
 * Each frame until it succeeds, looks up the tagged player's PlayerStatus. Once its meisei reaches
 * the meisei threshold, the parent Spawner is enabled and checking stops.
 */
using UnityEngine;

public class MeiseiCheckSpown : MonoBehaviour {

	private PlayerStatus playerStatus;
	private GameObject objPlayer;
	public int meisei;
	private bool boolSyori = true;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(!boolSyori) {
			return;
		}

		// The player is looked up again every frame, not cached.
		objPlayer = GameObject.FindWithTag("Player");
		if(objPlayer == null) {
			return;
		}
		playerStatus = objPlayer.GetComponent<PlayerStatus>();
		if(playerStatus == null) {
			return;
		}
		if(playerStatus.status.meisei >= meisei) {
			GetComponentInParent<Spawner>().enabled = true;
			boolSyori = false;
			return;
		}
	}
}
