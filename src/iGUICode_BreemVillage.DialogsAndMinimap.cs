/*
 * Runs the village scene's dialog windows (lockpick, transport, attack warning, home point,
 * bodyguard, death, settings) and its minimap, quest-drop and buff buttons. Most close handlers
 * clear a gui_menu display flag, disable the iGUI window and set Time.timeScale back to 1. Travel
 * goes through ChangeScene, which writes return-heading data to PlayerPrefs keyed by the
 * "indexRootNo" preference, calls SaveScene, keeps the player and eligible pets alive across the
 * load, and loads the "ChangeScene" scene. The minimap switch swaps the enabled camera, hides the
 * menu buttons and pauses time while the map is shown.
 */
using UnityEngine;
using iGUI;

public partial class iGUICode_BreemVillage : MonoBehaviour
{
	//ピッキングさせるか？
	public void LockpickOk_Click(iGUIButton caller){
		
		//ピッキング道具をひとつ減らす
		gui_menu.quest_item[askLockpickItemNo].item_amount =
			gui_menu.quest_item[askLockpickItemNo].item_amount - 1;
			
		// One lockpick is used per attempt; when the count reaches zero the slot is reset to empty
		// (id 0, amount 0, no equipment type, no effect), so an amount of 1 clears the slot.
		if(gui_menu.quest_item[askLockpickItemNo].item_amount <= 0){
			
			gui_menu.quest_item[askLockpickItemNo].item_id = 0;
			gui_menu.quest_item[askLockpickItemNo].item_amount = 0;
			gui_menu.quest_item[askLockpickItemNo].equipmentType = Item_Data.Equipment_Type.Null;
			gui_menu.quest_item[askLockpickItemNo].addItemEffect = GUI_Menu.AddItemEffect.None;
		}
		       
		//家にワープする
        PlayerPrefs.SetString("OutHouse[" + intIndexRootNo + "]", 
			PlayerPrefs.GetString("LoadScene","_map_21"));
        // The return point uses the invariant culture, so a locale with decimal commas cannot
        // break the "x,y,z" format; y is raised by 1, so a position of (3.5, 0, -2) is stored as
        // "3.5,1,-2".
        PlayerPrefs.SetString("OutHousePos[" + intIndexRootNo + "]", 
			(rootObject.transform.position.x.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," +  
			(rootObject.transform.position.y + 1).ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + 
			rootObject.transform.position.z.ToString(System.Globalization.CultureInfo.InvariantCulture)));
			
        PlayerPrefs.SetString("OutHouseFlg[" + intIndexRootNo + "]","False");
		
		gui_menu.askLockpickDisp = false;        
        LockpickWin.setEnabled(false);
		// Time is not restored here because ChangeScene sets Time.timeScale to 1 itself just
		// before loading.
		ChangeScene(askLockpickZoneName);
	}
	
	//ピッキングしない？
	public void LockpickNg_Click(iGUIButton caller){

		gui_menu.askLockpickDisp = false;        
        LockpickWin.setEnabled(false);

        // Declining only closes the window and resumes time; no lockpick is used.
        Time.timeScale = 1;
	}
	
	//運搬Window有効
	public void HakobiWin_Enable(iGUIPanel caller){

        // The OK button is enabled only when money covers the fare, so money 80 against a fare of
        // 100 disables it.
        HakobiOk.enabled = true;
        if(gui_menu.money < getNph.unchin)
        {
            HakobiOk.enabled = false;
        }

		if(heroController.lang == 1)
		{
			//マップへの運搬
			if(getNph.unchin == -1)
			{
				HakobiStr.label.text = (getNph.zoneName);	
			}
			else
			{
				HakobiStr.label.text = "やあやあ！\n" 
				+ getNph.zoneName 
				+ "まで行くかい？\n\n"
				+ "価格：" + getNph.unchin + "";
			}
		}
		else
		{
			//マップへの運搬
			if(getNph.unchin == -1)
			{
				HakobiStr.label.text = (getNph.zoneNameEng);	
			}
			else
			{
				HakobiStr.label.text = "HeyHey!\nDo you want to go to " 
					+ getNph.zoneNameEng 
					+ "?\n\n"
					+ "Price : " + getNph.unchin + "";
			}
		}
	}
	
	//運搬Ok
	public void HakobiOk_Click(iGUIButton caller){
		
		//運搬代を消す
		if(getNph.unchin > 0)
		{
		    // Only positive fares are charged, so -1 and 0 leave money unchanged.
		    gui_menu.money -= getNph.unchin;
		}
		
		//Hakobiぬし消し
		if(getNph.yesDepopMeAndPop != null){

			// The carrier NPC is heroController.target; it is deactivated rather than destroyed
			// and replaced by a spawned object 0.8 units above its position.
			DropItem dropitem = heroController.target.GetComponent<DropItem>();
			
			//クエストフラグを消す
			if(dropitem != null)
			{
				dropitem.RemoveQuestSign();
			}
			
			heroController.target.SetActive(false);

      	   	GameObject clone = (GameObject)Instantiate(getNph.yesDepopMeAndPop, 
            	new Vector3(heroController.target.transform.position.x, 
                            heroController.target.transform.position.y+0.8f, 
                            heroController.target.transform.position.z),
            	Quaternion.identity);
            
            clone.SetActive(true);    
         
		}
		
		gui_menu.hakobiWinDisp = false;
        HakobiWin.setEnabled(false);

		
		//次のシーンへ
		if(getNph.URL != string.Empty)
		{
			// A non-empty URL opens externally and takes precedence over zoneId; when both are
			// empty the window only closes.
			Application.OpenURL(getNph.URL);
		}
		else
		{
			if(getNph.zoneId != string.Empty)
			{
				//ChangeScene関数にorZoneの場所を渡す
				ChangeScene(getNph.zoneId);
			}
		}
		
		
		Time.timeScale = 1;
		
	}
	
	//運搬Ng
	public void HakobiNg_Click(iGUIButton caller){

		//Hakobiぬし消し
		if(getNph.noDepopMeAndPop != null){

			// Mirrors the OK path but spawns noDepopMeAndPop, with no charge and no travel.
			DropItem dropitem = heroController.target.GetComponent<DropItem>();
			
			//クエストフラグを消す
			if(dropitem != null)
			{
				dropitem.RemoveQuestSign();
			}

			heroController.target.SetActive(false);
			
      	   	GameObject clone = (GameObject)Instantiate(getNph.noDepopMeAndPop, 
            	new Vector3(heroController.target.transform.position.x, 
                            heroController.target.transform.position.y+0.8f, 
                            heroController.target.transform.position.z), 
            	Quaternion.identity);
            
            clone.SetActive(true);    
         
		}

		gui_menu.hakobiWinDisp = false;
        HakobiWin.setEnabled(false);

		Time.timeScale = 1;
	}	

	//攻撃スキルを使おうとしたとき注意喚起してもいい？
	public void AskWin_Enable(iGUIPanel caller){

		// lang 1 selects the Japanese text; any other value gives English.
		if(heroController.lang == 1)
		{
			AskStr.label.text = "友好的な人に対して攻撃スキルを使用しています。"
			+ "\n攻撃すると友好度が下がるので注意してください。";
		}
		else
		{
			AskStr.label.text = "Using the attack skill to friendly person."
				+ "\nPlease note that the friendship level is lowered"
				+ " when you attack.";
		}
	}
	
	//攻撃スキルを使った場合注意喚起しない
	public void AskOk_Click(iGUIButton caller){

        AskWin.setEnabled(false);
		
		Time.timeScale = 1;
	}	

	//ZoneをChangeする
	public void ChangeScene(string strSceneName)
	{
         // Time is frozen while the return data is written and set back to 1 just before the load.
         Time.timeScale = 0;

		//戻って来るゾーン情報を入れておく
		int indexRootNo = PlayerPrefs.GetInt("indexRootNo",1);

		// A camera tagged MainCamera and an object named "Directional light" must exist; if either
		// lookup returns null the next line throws.
		GameObject camera = GameObject.FindWithTag ("MainCamera");
		PlayerPrefs.SetFloat("Hougaku[" + indexRootNo + "]",
			camera.transform.eulerAngles.y);

		GameObject light = GameObject.Find("Directional light");
		Light directionalLight = light.GetComponent<Light>();
		
		PlayerPrefs.SetFloat("DirectionalLight[" + indexRootNo + "]",
			directionalLight.intensity);

        PlayerPrefs.SetInt("timerWorldFlg[" + indexRootNo + "]", playerStatus.TimerWorldFlg ? 1 : 0);

		SaveScene();

		//新しいゾーンの方向
        PlayerPrefs.SetString("Basyo[" + indexRootNo + "]",
			"Bind"	);

        // The lockpick and bind handlers read "LoadScene" as the current scene, so after this line
        // it names the destination instead.
        PlayerPrefs.SetString("LoadScene", strSceneName);

        //プレイヤーとペットを破壊されないようにしておく
		GameObject rootPlayer = GameObject.FindWithTag("Player");
       	// DontDestroyOnLoad keeps the player through Application.LoadLevel; pets survive only when
       	// they have a PetController whose QuestFlag is false, so other pets are unloaded with the
       	// scene.
       	DontDestroyOnLoad(rootPlayer);
			
        GameObject[] rootPetGos = GameObject.FindGameObjectsWithTag("Pet");
        for (int i = 0; i < rootPetGos.Length; i++)
        {
			if(rootPetGos[i] != null &&
           			rootPetGos[i].GetComponent<PetController>() != null &&
					(!rootPetGos[i].GetComponent<PetController>().QuestFlag) )
			{
          		DontDestroyOnLoad(rootPetGos[i]);
			}
			
        }

		//ペット装備を破壊されないようにしておく
		GameObject rootPetAcs = GameObject.FindWithTag("PetAcs");
		
		// FindWithTag returns a single object, so at most one pet accessory is kept, and none when
		// the tag is absent.
		if(rootPetAcs != null )
		{			
         	DontDestroyOnLoad(rootPetAcs);
		}

		//ゾンビが居たら消しておく
		if(heroController.GetZombie() != null)
		{
			// The hero's BeforeZombie and BeforeSword objects are reactivated before the zombie is
			// destroyed.
			heroController.BeforeZombie.SetActive(true);
			heroController.BeforeSword.SetActive(true);
			
			Destroy(heroController.GetZombie());
		}
	
		// Time.timeScale is global and persists across loads, so resetting it here keeps the next
		// scene from starting frozen.
		Time.timeScale = 1;

        //移動用シーンを呼び出す
		Application.LoadLevel("ChangeScene");
		
	}
	
	public void CommentClose_Click(iGUIButton caller){
		gui_menu.commentWinDisp = false;
        CommentWin.setEnabled(false);

		Time.timeScale = 1;
	}

	public void MapPlus_Click(iGUIImage caller){	
		
		//マップを拡大表示する１０以下にはならない
		if(minimapCamera2.GetComponent<Camera>().orthographicSize > 10)
		{
			// Each tap zooms in by 5 and is saved to "Minimap"; the check only blocks sizes of 10
			// or less, so 15 becomes 10 and then stops, but 12 would still drop to 7.
			minimapCamera2.GetComponent<Camera>().orthographicSize =
				minimapCamera2.GetComponent<Camera>().orthographicSize - 5;
			
			PlayerPrefs.SetFloat("Minimap",
				minimapCamera2.GetComponent<Camera>().orthographicSize);
		}
		
    }	

	public void MapMinus_Click(iGUIImage caller){
		
		//マップを縮小表示する
		if(minimapCamera2.GetComponent<Camera>().orthographicSize < 45)
		{
			// Each tap zooms out by 5 while the size is below 45, so 40 becomes 45 and then stops.
			minimapCamera2.GetComponent<Camera>().orthographicSize =
				minimapCamera2.GetComponent<Camera>().orthographicSize + 5;
			
			PlayerPrefs.SetFloat("Minimap",
				minimapCamera2.GetComponent<Camera>().orthographicSize);	
		}
	}	

	public void StopDoku_Click(iGUIImage caller){

		// Each tap lowers the stun, poison and zombie timers by 1 and the blind timer by 0.5, then
		// gives the image a random opaque colour.
		heroController.stunTimer --;
		heroController.poisonTimer --;
		heroController.blindTimer -= 0.5f;
		
        heroController.zombieTimer --;

		StopDoku.color = new Color(Random.value, Random.value, Random.value, 1);
	}

	//ミニマップとメインの切り替え
	public void Hougaku_Click(iGUIImage caller){

		if(minimapCamera == null)
		{
			// Without a minimap camera, neither view switch happens.
			return;
		}

		// A disabled main camera means the map is showing; this branch returns to play, restoring
		// the menu buttons and time.
		if(mainCamera.GetComponent<Camera>().enabled == false)
		{
            MapOn.setEnabled(true);
            MapAllArea.setEnabled(false);

			MapOff.setEnabled(false);
	        MapAll.setEnabled(false);

			minimapCamera.GetComponent<Camera>().enabled = false;
			mainCamera.GetComponent<Camera>().enabled = true;
			
			MapLabel.setOpacity(0);
			MapLabel.setEnabled(false);

            SettingS.setEnabled(true);
            BookS.setEnabled(true);
            MapS.setEnabled(true);
            QuestS.setEnabled(true);
            SkillS.setEnabled(true);
            CancelS.setEnabled(true);
            BagS.setEnabled(true);

			MenuOn.setEnabled(true);
			RemoveYouhei.setEnabled(true);
			
			Time.timeScale = 1;
				
		}
		else
		{
			//戻ろうにも戻れない
            if (!checkWindow(null))
            {
                // The map opens only when checkWindow(null) returns true; otherwise the click is
                // ignored.
                return;
            }

            MapOff.setEnabled(true);
            MapAll.setEnabled(true);

			mainCamera.GetComponent<Camera>().enabled = false;
			minimapCamera.GetComponent<Camera>().enabled = true;

			// Pitch 90 points the minimap camera straight down, and the yaw follows
			// Hougaku.rotation so the map matches the current heading.
			var rotation = Quaternion.Euler(90,Hougaku.rotation,0);
			
			MapLabel.setOpacity(1);
			MapLabel.setEnabled(true);

			minimapCamera.transform.rotation = rotation;
			
            SettingS.setEnabled(false);
            BookS.setEnabled(false);
            MapS.setEnabled(false);
            QuestS.setEnabled(false);
            SkillS.setEnabled(false);
            CancelS.setEnabled(false);
            BagS.setEnabled(false);
            
			MenuOn.setEnabled(false);
			RemoveYouhei.setEnabled(false);
			
			// Play stays paused while the map view is open.
			Time.timeScale = 0;
		}
			
    }
	
	//矢印押す
	public void MapOn_Click(iGUIImage caller){
		Hougaku_Click(caller);
	}

	public void MapOff_Click(iGUIImage caller){	
		
		Hougaku_Click(caller);
		
    }
	
	//みんなの矢印押す
	public void MapAll_Click(iGUIImage caller){	
		
		// Clearing indexInventory drops any selected inventory slot; QuestMapAll_Click opens the
		// same panel without clearing it.
		gui_menu.indexInventory = -1;

        MapAllArea.setEnabled(true);
    }	
	
	//戻る押す
	public void MapBack_Click(iGUIImage caller){	

        MapAllArea.setEnabled(false);
		
		// After the all-area panel is hidden, Hougaku_Click toggles the view again; from the map
		// view it returns to the main camera.
		Hougaku_Click(caller);
    }	
	
	//クエストアイテム捨てる
	public void QuestDrop_Click(iGUIImage caller){
		
		// Time runs while the item is spawned and pushed, and is paused again at the end of this
		// step.
		Time.timeScale = 1;

		GameObject item_Obj = (GameObject)Instantiate(item_Obj_Pref,
			rootObject.transform.position + Vector3.up, Quaternion.identity);

		
		// The integer Random.Range(-1,2) yields -1, 0 or 1, so the x and z impulses are each -1.5,
		// 0 or 1.5, with a fixed upward impulse of 3.
		item_Obj.GetComponent<Rigidbody>().AddForce(
			new Vector3(Random.Range(-1,2) * 1.5f * 1, 3,
			 	Random.Range(-1,2) * 1.5f * 1), ForceMode.Impulse);
        	
		Item_Obj droppedItem = item_Obj.GetComponent<Item_Obj>();
        droppedItem.item_id = gui_menu.quest_item[gui_menu.indexInventory].item_id;
        droppedItem.SetItem();

        Light item_Light = item_Obj.GetComponent<Light>();
		item_Light.color = item_Obj_Pref.GetComponent<Item_Obj>()
			.getColor(droppedItem.item_id);

		// White item lights get intensity 0.4; any other colour gets 2.5.
		if (item_Light.color == Color.white)
        {
            item_Light.intensity = 0.4f;
        }			
		else
		{
            item_Light.intensity = 2.5f;
        }
        item_Light.enabled = true;
		
		Time.timeScale = 0;
		
		//インベントリとクエストアイテムから消す
		gui_menu.quest_item[gui_menu.indexInventory].item_id = 0;
		gui_menu.quest_item[gui_menu.indexInventory].isItem = false;
		gui_menu.quest_item[gui_menu.indexInventory].addItemEffect = GUI_Menu.AddItemEffect.None;
		// A dropped slot is reset with amount 1 and linkIndex -1, unlike the lockpick slot, which
		// is reset to amount 0.
		gui_menu.quest_item[gui_menu.indexInventory].item_amount = 1;
		gui_menu.quest_item[gui_menu.indexInventory].linkIndex = -1;
		
		gui_menu.quest_item[gui_menu.indexInventory].equipmentType = Item_Data.Equipment_Type.Null;

		QuestDrop.setEnabled(false);
		QuestMapAll.setEnabled(false);
		
		QuestComment.label.text = string.Empty;
		
		//クエストアイテムの説明を消しておく
		Quest_Enable(null);
	}
	
	//クエストのやつをみんなの矢印で押す
	public void QuestMapAll_Click(iGUIImage caller){	
	
        MapAllArea.setEnabled(true);
    }	

	//バフ解除
	public void Buff1_Click(iGUIImage caller){	
		Buffs_Click (caller,1);
	}	
	public void Buff2_Click(iGUIImage caller){	
		Buffs_Click (caller,2);
	}	
	public void Buff3_Click(iGUIImage caller){	
		Buffs_Click (caller,3);
	}	
	public void Buff4_Click(iGUIImage caller){	
		Buffs_Click (caller,4);
	}	
	public void Buff5_Click(iGUIImage caller){	
		Buffs_Click (caller,5);
	}	
	public void Buff6_Click(iGUIImage caller){	
		Buffs_Click (caller,6);
	}	
	
	void Buffs_Click(iGUIImage caller,int intIndex){
		
		// Buttons are numbered from 1 and slots from 0, so Buff3 clears durationBuff[2]; the slot
		// stops counting and gets duration and skillIndex -1.
		playerSkill.durationBuff[intIndex - 1].isCount = false;
		playerSkill.durationBuff[intIndex - 1].duration = -1;
		playerSkill.durationBuff[intIndex - 1].skillIndex = -1;

	}
	
	
	//設定画面消す
	public void SettingClose_Click(iGUIButton caller){
		
        // Closing toggles the settings panel rather than always disabling it.
        Setting.setEnabled(!Setting.enabled);
		
		Time.timeScale = 1;
	}
	
	//タイトルへ戻る
	public void SettingTitle_Click(iGUIImage caller){

		// CancelInvoke stops pending SaveScene invocations on this behaviour, so only the explicit
		// save below runs before the title scene loads.
		CancelInvoke("SaveScene");			//止めとく

		SaveScene();
		Time.timeScale = 1;
		
        Application.LoadLevel("TitleScene");
		
	}

	//ゲームを終了する
	public void SettingExit_Click(iGUIImage caller){

        SaveScene();
		Time.timeScale = 1;
        Application.Quit();		
	}	


    //ホームポイントを設定しちゃう画面消す
    public void BindClose_Click(iGUIButton caller)
    {
        gui_menu.bindWinDisp = false;
        BindWin.setEnabled(false);

        Time.timeScale = 1;
    }

    //ホームポイントを設定しちゃう画面でだめボタンを押したとき
    public void BindNg_Click(iGUIButton caller)
    {
        BindClose_Click(caller);
    }

    //ホームポイントを設定しちゃう
    public void BindOk_Click(iGUIButton caller)
    {
        // The home point becomes the current scene and "Basyo" is set to "Bind", both under the
        // intIndexRootNo key.
        PlayerPrefs.SetString("BindScene[" + intIndexRootNo + "]",
        PlayerPrefs.GetString("LoadScene"));
        PlayerPrefs.SetString("Basyo[" + intIndexRootNo + "]",
			"Bind"	);

        BindClose_Click(caller);
    }


	//用心棒Window有効
	public void YouheiWin_Enable(iGUIPanel caller){

		if(heroController.lang == 1)
		{
			YouheiStr.label.text = "どのタイプの\nボディガードがいいんだ？";
			
			// youheiList must hold at least three entries, one per offer button.
			YouheiOk1.label.text = youheiList[0].commentName 
				+ " 価格：敵1匹で" + youheiList[0].cost;

			YouheiOk2.label.text = youheiList[1].commentName 
				+ " 価格：敵1匹で" + youheiList[1].cost;
			
			YouheiOk3.label.text = youheiList[2].commentName 
				+ " 価格：敵1匹で" + youheiList[2].cost;
			
		}
		else
		{
			YouheiStr.label.text = "Which bodyguard type \ndo you want?";
			
			YouheiOk1.label.text = youheiList[0].commentNameEng 
				+ " Cost:" + youheiList[0].cost + " per 1Monster";
			
			YouheiOk2.label.text = youheiList[1].commentNameEng 
				+ " Cost:" + youheiList[1].cost + " per 1Monster";
			
			YouheiOk3.label.text = youheiList[2].commentNameEng 
				+ " Cost:" + youheiList[2].cost + " per 1Monster";
			
		}
	}
	
	//用心棒Ng
	public void YouheiNg_Click(iGUIButton caller){
		YouheiClose_Click(caller);

	}
	
	//用心棒Ok
	public void YouheiOk1_Click(iGUIButton caller){
		YouheiOk_Click(caller, youheiList[0]);
	}
	public void YouheiOk2_Click(iGUIButton caller){
		YouheiOk_Click(caller, youheiList[1]);
	}
	public void YouheiOk3_Click(iGUIButton caller){
		YouheiOk_Click(caller, youheiList[2]);
	}
	
	public void YouheiOk_Click(iGUIButton caller, NpcYouhei.Youhei getYouhei){
		
		
		//用心棒をつける
		GameObject spawnHero = GameObject.FindWithTag("SpawnHero");
		// An object tagged SpawnHero carrying a SpawnPointHero must exist, or the spawn call
		// throws.
		SpawnPointHero spawnPointHero = spawnHero.GetComponent<SpawnPointHero>();
			
		spawnPointHero.SpawnPet((int)getYouhei.petId, 100000000, getYouhei.cost);
	
		// Time resumes before the dismissal hint is queued in the comment window.
		YouheiClose_Click(caller);

	    if(heroController.lang == 1)
		{
			gui_menu.commentStr = "解雇したけりゃメニューの左にあるボタンだ";
		}
		else
		{
			gui_menu.commentStr = "You can be dismissed by button left the Menu.";
		}
		
		gui_menu.commentWinDisp = true;
		
	}

	//用心棒画面消す
	public void YouheiClose_Click(iGUIButton caller){
		gui_menu.youheiWinDisp = false;
        YouheiWin.setEnabled(false);

		Time.timeScale = 1;
	}
	
	//死亡Ok
	public void DeadOk_Click(iGUIButton caller)
	{
		//立ち上がる
		heroController.ctrlAnimState = HeroController.ControlAnimationState.Idle;
		
		//リスポーンさせる
		heroController.Reborn();

		//死亡Windool消して
		heroController.deadWin = false;
        // The idle state is set before Reborn, and the window closes only after the respawn call.
        DeadWin.setEnabled(false);

		Time.timeScale = 1;
	}

	//死亡Ng
	public void DeadNg_Click(iGUIButton caller)
	{
		// Declining after death goes through SettingTitle_Click, so the game saves and returns to
		// the title scene.
		SettingTitle_Click(null);
	}
}
