/*
 * Once the tagged player is found, caches its HeroController and the first three letters of its
 * name. Unless that prefix is one of five listed codes, light is held at 0.3 or above. When ftn is
 * Yes, light is copied into the controller's lightPower every frame.
 */
using UnityEngine;

public class FulltimeNight : MonoBehaviour {

	private HeroController playerRoot;
	private GameObject rootObject;
	public FullTimeN ftn;
	public float light;
	private string strName = string.Empty;

	public enum FullTimeN {
		No,
		Yes
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(rootObject == null) {
			//タグから探す
			rootObject = GameObject.FindWithTag("Player");
			if(rootObject == null) {
				return;
			}
			
			//キャラクターコントローラーの取得
			playerRoot = rootObject.GetComponent<HeroController>();
			if(playerRoot == null) {
				return;
			}
			strName = rootObject.name.Substring(0,3);
		}

		//名前から種別の判定
		if(strName == "WAR" || strName == "WIZ" || strName == "CLR" || strName == "DRU" || strName == "PAL") {
		} else {
			// The 0.3 floor is written back into the public field, so the raised value stays for
			// later frames and for the copy below.
			if(light <= 0.3f) {
				light = 0.3f;
			}
		}
		if(ftn == FullTimeN.Yes) {
			playerRoot.lightPower = light;
		}

	}
}
