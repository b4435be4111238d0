using UnityEngine;

public class KakinShop : MonoBehaviour {

	private HeroController playerRoot;
	private GameObject rootObject;
	private MouseOrbit mouseOrbit;
	public string PropertyName = string.Empty;
	private bool boolSyori = true;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(!boolSyori) {
			return;
		}
		// Checked only on the first frame: a nonzero flag enables the parent Spawner, and later
		// changes go unseen.
		if(PlayerPrefs.GetInt(PropertyName, 0) != 0) {
			GetComponentInParent<Spawner>().enabled = true;
		}
		boolSyori = false;
	}
}
