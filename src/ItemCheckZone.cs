/*
 * Sends the player to another scene when a collider tagged Player enters this trigger, optionally
 * charging an item. With item set to -1 no item is needed. Otherwise the first quest slot, then
 * bag slot, holding that id (above 999) is charged and a "used" message shown. MoveZone stores
 * camera yaw, light intensity and a timer flag in PlayerPrefs under the current index, then parks
 * the player far away. After 0.3 s, LoadScene keeps the player, pets and pet accessory across the
 * load and loads ChangeScene, with the target name stored under "LoadScene".
 */
using UnityEngine;

public class ItemCheckZone : MonoBehaviour
{
	HeroController playerRoot;				// プレイヤールートのスクリプト
	GameObject rootObject;
	MouseOrbit mouseOrbit;
	GameObject iGUI;
	iGUICode_BreemVillage iGUIScript;
	GameObject mainGUI;
	GUI_Menu gui_menu;										//メニュー画面スクリプト
	
	private GameObject	getTheRootObject;
	private HeroController heroController;
	
	public	int				item;
	public string SceneName = string.Empty;
	public bool AllLost = true;
	
	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		// These lookups run on every trigger entry, before the tag check, so any collider entering
		// fills the cached references.
		if(!iGUI)
		{
			iGUI = GameObject.FindWithTag("iGUI");
			iGUIScript = iGUI.GetComponent<iGUICode_BreemVillage>();
		}
		
		if(!mainGUI)
		{
			mainGUI = GameObject.FindWithTag("GUI");
			gui_menu = mainGUI.GetComponent<GUI_Menu>();											//メニュー画面スクリプトの取得
		}
		
		if(!getTheRootObject)
		{
			getTheRootObject = GameObject.FindWithTag("Player");
			heroController = getTheRootObject.GetComponent<HeroController>();
		}
		
		// A null or empty SceneName turns the zone off entirely.
		if(other.tag != "Player" || SceneName == null || SceneName == string.Empty)
			return;
		
		// -1 skips the item check and moves at once.
		if(item == -1)
		{
			MoveZone();
			return;
		}
			
		
		// 鍵のアイテムを持っているかの判定
		int nullCounter = 0;
		for(int i = 0;i < 504;i++)
		{
			if(gui_menu.quest_item[i].item_id <= 0) {
				nullCounter++;
				if(nullCounter > 24) {
					break;
				}
			}
			else {
				nullCounter = 0;
			}
			
			if(gui_menu.quest_item[i].item_id == item && gui_menu.quest_item[i].item_id > 999)
			{
				heroController.ResetMove();
				Item_Data.Item itemData = Item_Data.instance.Get_Item(gui_menu.quest_item[i].item_id);
				if(heroController.lang == 1)
					gui_menu.commentStr = itemData.item_Name + "を使いました";
				else
					gui_menu.commentStr = "Using the " + itemData.item_NameEng;
				gui_menu.commentWinDisp = true;
				// AllLost empties the whole slot; otherwise only one unit is taken, clearing the
				// slot when it reaches 0.
				if(AllLost == true)
				{
					gui_menu.quest_item[i].item_id = 0;
					gui_menu.quest_item[i].item_amount = 0;
					gui_menu.quest_item[i].addItemEffect = GUI_Menu.AddItemEffect.None;
					gui_menu.quest_item[i].equipmentType = Item_Data.Equipment_Type.Null;
				}
				else
				{
					gui_menu.quest_item[i].item_amount--;
					if(gui_menu.quest_item[i].item_amount <= 0) {
						gui_menu.quest_item[i].item_id = 0;
						gui_menu.quest_item[i].item_amount = 0;
						gui_menu.quest_item[i].addItemEffect = GUI_Menu.AddItemEffect.None;
						gui_menu.quest_item[i].equipmentType = Item_Data.Equipment_Type.Null;
					}
				}
				MoveZone();
				return;
			}
		}
		
		for(int i = 0;i < 48;i++)
		{
			if(gui_menu.bag_item[i].item_id == item && gui_menu.bag_item[i].item_id > 999)
			{
				heroController.ResetMove();
				Item_Data.Item itemData = Item_Data.instance.Get_Item(gui_menu.bag_item[i].item_id);
				if(heroController.lang == 1)
					gui_menu.commentStr = itemData.item_Name + "を使いました";
				else
					gui_menu.commentStr = "Using the " + itemData.item_NameEng;
				gui_menu.commentWinDisp = true;
				if(AllLost == true)
				{
					gui_menu.bag_item[i].item_id = 0;
					gui_menu.bag_item[i].item_amount = 0;
					gui_menu.bag_item[i].addItemEffect = GUI_Menu.AddItemEffect.None;
					gui_menu.bag_item[i].equipmentType = Item_Data.Equipment_Type.Null;
				}
				else
				{
					gui_menu.bag_item[i].item_amount--;
					if(gui_menu.bag_item[i].item_amount <= 0) {
						gui_menu.bag_item[i].item_id = 0;
						gui_menu.bag_item[i].item_amount = 0;
						gui_menu.bag_item[i].addItemEffect = GUI_Menu.AddItemEffect.None;
						gui_menu.bag_item[i].equipmentType = Item_Data.Equipment_Type.Null;
					}
				}
				MoveZone();
				return;
			}
		} 
	}
	
	void MoveZone()
	{
		// Every key below is suffixed with this index, so with the default of 1 the yaw is written
		// to "Hougaku[1]".
		int index = PlayerPrefs.GetInt("indexRootNo",1);
		
		//シーンを移動する前に、シーンの向きと明るさを記録しておく
		GameObject mainCamera;
		mainCamera = GameObject.FindWithTag("MainCamera");
		PlayerPrefs.SetFloat("Hougaku["+index+"]", mainCamera.transform.eulerAngles.y );
		PlayerPrefs.SetString("Basyo["+index+"]", "Bind" );
		
		GameObject DLightObj;
		// Expects an object named "Directional light" with a Light component in the scene.
		DLightObj = GameObject.Find("Directional light");
		Light DLight;
		DLight = DLightObj.GetComponent<Light>();
		PlayerPrefs.SetFloat("DirectionalLight["+index+"]", DLight.intensity);
		
		PlayerStatus status;
		status = getTheRootObject.GetComponent<PlayerStatus>();
		PlayerPrefs.SetInt("timerWorldFlg["+index+"]",((status.TimerWorldFlg)?1:0));
		
		// Parks the player far away during the 0.3 s before LoadScene runs.
		getTheRootObject.transform.position = new Vector3(10000.0f, 10000.0f, 10000.0f);
		Invoke("LoadScene",0.3f);
	}
	
	void LoadScene()
	{
		// Called first, while the current scene is still loaded.
		iGUIScript.SaveScene();
		
		GameObject playerRoot;
		//シーン読み込み時に破棄されないようにする
		playerRoot = GameObject.FindWithTag("Player");
		DontDestroyOnLoad(playerRoot);
		
		GameObject[] petArray = GameObject.FindGameObjectsWithTag("Pet");
		for(int i = 0;i < petArray.Length;i++)
		{
			// Pets whose QuestFlag is set get no DontDestroyOnLoad and so are left behind with the
			// old scene.
			if(petArray[i] != null && petArray[i].GetComponent<PetController>() != null && !petArray[i].GetComponent<PetController>().QuestFlag)
			{
				DontDestroyOnLoad(petArray[i]);
			}
		}
		
		GameObject petAccs;
		petAccs = GameObject.FindWithTag("PetAcs");
		if(petAccs != null)
			DontDestroyOnLoad(petAccs);
			
		// If a zombie object exists, BeforeZombie and BeforeSword are reactivated and the zombie
		// destroyed before leaving.
		if(heroController.GetZombie() != null)
		{
			heroController.BeforeZombie.SetActive(true);
			heroController.BeforeSword.SetActive(true);
			Destroy(heroController.GetZombie());
		}
		
		// The destination is passed only through PlayerPrefs; the level loaded directly is always
		// ChangeScene.
		PlayerPrefs.SetString("LoadScene",SceneName);
		Application.LoadLevel("ChangeScene");
	}
}
