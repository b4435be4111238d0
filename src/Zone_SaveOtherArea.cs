using UnityEngine;

public class Zone_SaveOtherArea : MonoBehaviour {

	private float intTime = 0;
	private int intIndexRootNo = 0;
	public string strMapName = string.Empty;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		intTime += Time.deltaTime;
		// Saves at most once every five seconds. Keys are per character, e.g. BindScene[1] when
		// indexRootNo is unset.
		if(intTime < 5f) {
			return;
		}
		intTime = 0;
		//どのキャラクターの番号か調べます
		intIndexRootNo = PlayerPrefs.GetInt("indexRootNo", 1);
		PlayerPrefs.SetString("BindScene[" + intIndexRootNo + "]", strMapName);
		PlayerPrefs.SetString("Basyo[" + intIndexRootNo + "]", "Bind");
	}
}
