using UnityEngine;
using iGUI;

public class iGUICode_Start : MonoBehaviour {
	
	// Reference to all the iGUI elements needed to construct the layout.
	[HideInInspector]public iGUIImage image1;
	[HideInInspector]public iGUIImage image1_h;
	[HideInInspector]public iGUIImage image1_f;
	[HideInInspector]public iGUIImage image1_all;
	[HideInInspector]public iGUIRoot root1;
	[HideInInspector]public iGUILabel label1;
	
	//timer
	private float timer;
	private float intFlag = 0.2f;
	GameObject gbwk;
	
	// instance to iGUICode_Start
	private static iGUICode_Start instance;

	// Singleton exemplar
	void Awake() {
		instance = this;
	}
	// Gets exemplar
	public static iGUICode_Start getInstance() {
		return instance;
	}
	
	/// <summary>
	/// The title scene loads even when there is no expansion path. The main OBB is fetched only
	/// when its path is null.
	/// </summary>
	void Start () {
		string path = GooglePlayDownloader.GetExpansionFilePath ();
		if (path == null) {
			Invoke("LoadStart", 4f);
		} else {
			string mainPath = GooglePlayDownloader.GetMainOBBPath (path);
			string patchPath = GooglePlayDownloader.GetPatchOBBPath (path);
			if (mainPath == null) {
				GooglePlayDownloader.FetchOBB ();
			}
			
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			Time.timeScale = 1;
			Invoke("LoadStart", 4f);
		}
	}
	
	/// <summary>
	/// Every 0.1 s the opacity drops by intFlag. At 0.2 it fades out in about 0.5 s, and once
	/// LoadStart flips the sign it rises again.
	/// </summary>
	void Update () {
		timer = timer + Time.deltaTime;
		
		if(timer > 0.1f)
		{
			image1_all.setOpacity(image1_all.opacity - intFlag);
			timer = 0;
		}
	}
	
	/// <summary>
	/// The fade reverses at 4 s and TitleScene loads at 8 s.
	/// </summary>
	void LoadStart () {
		intFlag = intFlag * -1;
		Invoke("LoadStart2", 4f);
	}
	
	void LoadStart2 () {
		Application.LoadLevel("TitleScene");
	}
}
