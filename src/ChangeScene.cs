/*
 * Runs a loading screen that survives the level change. It loads the scene stored under LoadScene
 * asynchronously and holds activation until StartEvent releases it. StartEvent then polls until
 * the new scene's GUI, player and iGUI objects are ready, and from PlayerPrefs and GameSetting it
 * may start a war event, a random zone event or a helper spawn. DelObj runs alongside it,
 * switching to the main camera and removing Title once the player has loaded. A lookup that fails
 * is retried later through Invoke instead of blocking.
 */
using UnityEngine;
using System.Collections;

public class ChangeScene : MonoBehaviour {
	public GUITexture uiTitle;

	private GameObject iGUI;
	private iGUICode_BreemVillage iGUIScript;
	
	GameObject objPlayer;
	HeroController heroController;
	PlayerStatus	playerStatus;
	
	GameObject mainGUI;
	GUI_Menu gui_menu;

	string strWarwk = string.Empty;
	string strScene = string.Empty;

	/// <summary>
	/// Prefabs for StartHelperEvent, which picks one with Random.Range(0, Length), so the array
	/// needs at least one entry when that event fires.
	/// </summary>
	public GameObject[] helpers;

	private AsyncOperation async;

	IEnumerator Start() {
		// The transition outlives the level change: StartEvent and DelObj finish in the new scene.
		DontDestroyOnLoad(gameObject);
		
		Rect wkRect = new Rect(0, 0, Screen.width, Screen.height);
		uiTitle.pixelInset = wkRect;	//背景サイズ可変
		
		strScene = PlayerPrefs.GetString("LoadScene", "TitleScene");
		if(strScene == string.Empty) { strScene = "CharacterCreation"; }		//初回ロードは作成画面
		Debug.Log ("Load Scene:"+strScene);

		Invoke("NewObj", 1f);
		
		Time.timeScale = 1;
		async = Application.LoadLevelAsync(strScene);
		async.allowSceneActivation = false;	//シーンの切り替えを遅らせる
		// With activation held, Unity reports progress stopping at 0.9, so this loop waits for
		// that point rather than for completion.
		while (async.progress < 0.9f) {
			yield return new WaitForSeconds (0);
		}
		yield return async;
	}
	
	void NewObj () {
		GameObject wkObj = GameObject.FindWithTag("ChangeScene");
		if(wkObj != null) {
			Destroy (wkObj);
		}
		
		Invoke("DelObj", 0.1f);
		Invoke("StartEvent", 0.1f);
	}
	
	
	void StartEvent() {
		
		// This is set on every attempt, retries included, so the new scene activates on the first
		// call even though the checks below fail until it exists.
		async.allowSceneActivation = true;	//シーンの切り替えを実行
		
		// Each missing object, missing component or unset flgLoaded below reschedules this method
		// one second later and returns.
		mainGUI = GameObject.FindWithTag("GUI");
		if(mainGUI == null) {
			Invoke("StartEvent", 1f);
			return;
		}
		gui_menu = mainGUI.GetComponent<GUI_Menu>();
		if( gui_menu == null ) { 
			Invoke("StartEvent", 1f);
			return;
		}
		
		objPlayer = GameObject.FindWithTag("Player");
		if(objPlayer == null) { 
			Invoke("StartEvent", 1f);
			return;
		}
		
		heroController = objPlayer.GetComponent<HeroController>();
		if(heroController == null) { 
			Invoke("StartEvent", 1f);
			return;
		}
		
		playerStatus = objPlayer.GetComponent<PlayerStatus>();
		if(playerStatus == null) { 
			Invoke("StartEvent", 1f);
			return;
		}
		
		if(heroController.flgLoaded == false) {
			Invoke("StartEvent", 1f);
			return;
		}
		
		if(this.iGUI == null) {
			this.iGUI = GameObject.FindWithTag("iGUI");
			if(this.iGUI == null) {
				Invoke("StartEvent", 1f);
				return;
			}
		}
		
		if(iGUIScript == null) {
			iGUIScript = this.iGUI.GetComponent<iGUICode_BreemVillage>();
			if(iGUIScript == null) {
				Invoke("StartEvent", 1f);
				return;
			}
		}
		
		// The defaults differ from Start's. With both keys unset, strEvent equals strWarwk and the
		// war branch is taken.
		string strEvent = PlayerPrefs.GetString("LoadScene", "_map_21");
		strWarwk = PlayerPrefs.GetString("WarScene", "_map_21");	//戦争シーン情報
		
		if(strEvent == strWarwk) {
			Invoke("StartWarEvent", 1f);
		}
		else {
			// The rolls happen once per matching entry. Random.Range(1, 20) excludes 20, so a
			// random event has a 1 in 19 chance. The helper roll runs only when that fails: meisei
			// 10 gives (110 - 10) / 2 = 50, a 1 in 49 chance, and meisei 108 or 109 gives Range(1,
			// 1), which returns 1. Only a success breaks, so a duplicated entry rolls again.
			for(int i = 0; i < GameSetting.Instance.randomEventTarget.Length; i++) {
				if(strEvent == GameSetting.Instance.randomEventTarget[i] && Random.Range(1, 20) == 1) {
					Invoke("StartRandomEvent", Random.Range(10f, 15f));
					break;
				}
				else if(strEvent == GameSetting.Instance.randomEventTarget[i] && Random.Range(1, (110 - playerStatus.status.meisei) / 2) == 1) {
					Invoke("StartHelperEvent", Random.Range(10f, 15f));
					break;
				}
			}
		}
	}
	
	//戦争エリアに移動すると発生
	void StartWarEvent () {
		//戦争地イベント発生(ロード時発動)
		iGUIScript.CancelSaveWar();	//帰還ボタンは出さない
		
		if(heroController.lang == 1) {
			gui_menu.commentStr = "さあ、いよいよ開戦だ！敵を壊滅せよ！！";
		}
		else {
			gui_menu.commentStr = "Well, it's a war increasingly! Destroy an enemy!";
		}
		iGUIScript.CancelSaveWar();	//帰還ボタンは出さない

		gui_menu.commentWinDisp = true;
		
		//イベント系シーン読込
		Application.LoadLevelAdditive("_map_war");
		
		//戦争エリア内での特別ボスエリア
		if(Random.Range(1, 10) == 1) {
			// Range(1, 10) gives a 1 in 9 chance of one extra boss scene, indexed 0 to Length - 1.
			Application.LoadLevelAdditive(GameSetting.Instance.randomWarBoss[Random.Range(0, GameSetting.Instance.randomWarBoss.Length)]);
		}
	}
	
	//ランダムエリアに移動すると発生
	void StartRandomEvent () {
		
		//ランダム
		int intRandom = Random.Range(0, GameSetting.Instance.randomEventZone.Length);
		// The zone loads only if its eventTime is Anytime, or if it matches day or night, with
		// lightPower 0.4 as the boundary. Otherwise nothing loads and there is no retry.
		bool boolEvent = false;
		
		//時間帯系
		if(GameSetting.Instance.randomEventZone[intRandom].eventTime == GameSetting.EventTime.Anytime) {
			boolEvent = true;
		}
		else if(GameSetting.Instance.randomEventZone[intRandom].eventTime == GameSetting.EventTime.Day && heroController.lightPower >= 0.4f) {
			boolEvent = true;
		}
		else if(GameSetting.Instance.randomEventZone[intRandom].eventTime == GameSetting.EventTime.Night && heroController.lightPower < 0.4f) {
			boolEvent = true;
		}
		
		if(boolEvent == true) {
			//イベント発生
			if(heroController.lang == 1) {
				gui_menu.commentStr = "一瞬、冷たい風が吹いたかと思うと周辺の空気が淀んだ気がした。";
			}
			else {
				gui_menu.commentStr = "Moment, I felt stagnant air around to think whether cold wind blew.";
			}
			gui_menu.commentWinDisp = true;
			Application.LoadLevelAdditive(GameSetting.Instance.randomEventZone[intRandom].zoneName);
		}
	}
	
	void StartHelperEvent() {
		Instantiate (helpers[Random.Range(0, helpers.Length)], RandomPostion(), Quaternion.identity);
	}
	
	
	//ランダムエリア付近で出没するヘルパー配置の設定
	Vector3 RandomPostion ()
	{	
		float rad;
		Vector3 pos = new Vector3 (0, 0, 0);
		
		// Sin and Cos take radians, so 0 to 91 spans many turns. Each axis then gets its own 0 to
		// 50 scale, placing the point within 50 units of this object on x and z, and 15 below it.
		rad = Random.Range(0f, 91f);
		
		pos.x = Mathf.Sin (rad) * Random.Range (0f, 50f) + this.transform.position.x;
		pos.z = Mathf.Cos (rad) * Random.Range (0f, 50f) + this.transform.position.z;
		pos.y = this.transform.position.y - 15;
		
		return pos;
	}
	
	void DelObj () {
		GameObject objWkCamera;
		GameObject objMainCamera;
		GameObject objWkPlayer;
		
		objWkCamera = GameObject.FindWithTag("MinimapCamera");
		objMainCamera = GameObject.FindWithTag("MainCamera");
		objWkPlayer = GameObject.FindWithTag("Player");
		
		// This retries every half second until both cameras and the player exist and flgLoaded is
		// set, forcing timeScale back to 1 on each retry.
		if(objWkCamera == null || objMainCamera == null || objWkPlayer == null) {
			Time.timeScale = 1;
			Invoke("DelObj", 0.5f);
			return;
		}

		HeroController wkController = objWkPlayer.GetComponent<HeroController>();
		
		if(wkController.flgLoaded == false) {
			Time.timeScale = 1;
			Invoke("DelObj", 0.5f);
			return;
		}
		
		objWkCamera.GetComponent<Camera>().enabled = false;
		objMainCamera.GetComponent<Camera>().enabled = true;
		
		
		GameObject objTarget;
		objTarget = GameObject.Find("Title");
		if(objTarget != null) {
			Destroy(objTarget);
		}
	}
}
