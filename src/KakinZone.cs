using UnityEngine;

public class KakinZone : MonoBehaviour {

	private HeroController playerRoot;
	private GameObject rootObject;
	private MouseOrbit mouseOrbit;
	public Collider cld;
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
		// Checked once: a nonzero flag enables cld, otherwise cld keeps its scene state.
		if(PlayerPrefs.GetInt(PropertyName, 0) != 0) {
			if(cld != null) {
				cld.enabled = true;
			}
		}
		boolSyori = false;

	}
}
