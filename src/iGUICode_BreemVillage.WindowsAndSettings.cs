/*
 * Drives the village scene's storage, bag, menu and option windows. It fills 48 bag slots and 18
 * storage slots from gui_menu's item arrays, closes panels and resets their selection state, opens
 * menu windows, and applies volume and camera-distance settings. Opening a menu window goes
 * through checkWindow, which first runs ShowDeadWin and then refuses if a hero is missing, any
 * other window is open, a Title-tagged object exists, or the minimap camera is on for a null
 * caller. Several open handlers pause the game by setting Time.timeScale to 0, and the close
 * handlers set it back to 1.
 */
using UnityEngine;
using iGUI;

public partial class iGUICode_BreemVillage : MonoBehaviour
{

	/// <summary>
	/// Runs when the storage panel is enabled and redraws both grids from gui_menu. If
	/// Item_Data.instance is null, the slots keep their previous contents, but the counters below
	/// are still reset and the alert is still hidden.
	/// </summary>
	public void Souko_Enable(iGUIPanel caller) {

		AddEffect3.label.text = string.Empty;
		
		if(Item_Data.instance != null)
		{
			// The if-chain maps index i to slot i+1's icon, blank and count widgets, using the
			// shared fields SItem, BItem and SItemAmount. The loop reads gui_menu.bag_item[0..47],
			// so that array must hold at least 48 entries.
			for( int i = 0; i < 48; i++ )
			{
				
				if(i==0){
					SItem = SoukoItem1;
					BItem = SoukoBlank1;
					SItemAmount = SoukoItemAmount1;
				}else if(i==1){
					SItem = SoukoItem2;
					BItem = SoukoBlank2;
					SItemAmount = SoukoItemAmount2;
				}else if(i==2){
					SItem = SoukoItem3;
					BItem = SoukoBlank3;
					SItemAmount = SoukoItemAmount3;
				}else if(i==3){
					SItem = SoukoItem4;
					BItem = SoukoBlank4;
					SItemAmount = SoukoItemAmount4;
				}else if(i==4){
					SItem = SoukoItem5;
					BItem = SoukoBlank5;
					SItemAmount = SoukoItemAmount5;
				}else if(i==5){
					SItem = SoukoItem6;
					BItem = SoukoBlank6;
					SItemAmount = SoukoItemAmount6;
				}else if(i==6){
					SItem = SoukoItem7;
					BItem = SoukoBlank7;
					SItemAmount = SoukoItemAmount7;
				}else if(i==7){
					SItem = SoukoItem8;
					BItem = SoukoBlank8;
					SItemAmount = SoukoItemAmount8;
				}else if(i==8){
					SItem = SoukoItem9;
					BItem = SoukoBlank9;
					SItemAmount = SoukoItemAmount9;
				}else if(i==9){
					SItem = SoukoItem10;
					BItem = SoukoBlank10;
					SItemAmount = SoukoItemAmount10;
				}else if(i==10){
					SItem = SoukoItem11;
					BItem = SoukoBlank11;
					SItemAmount = SoukoItemAmount11;
				}else if(i==11){
					SItem = SoukoItem12;
					BItem = SoukoBlank12;
					SItemAmount = SoukoItemAmount12;
				}else if(i==12){
					SItem = SoukoItem13;
					BItem = SoukoBlank13;
					SItemAmount = SoukoItemAmount13;
				}else if(i==13){
					SItem = SoukoItem14;
					BItem = SoukoBlank14;
					SItemAmount = SoukoItemAmount14;
				}else if(i==14){
					SItem = SoukoItem15;
					BItem = SoukoBlank15;
					SItemAmount = SoukoItemAmount15;
				}else if(i==15){
					SItem = SoukoItem16;
					BItem = SoukoBlank16;
					SItemAmount = SoukoItemAmount16;
				}else if(i==16){
					SItem = SoukoItem17;
					BItem = SoukoBlank17;
					SItemAmount = SoukoItemAmount17;
				}else if(i==17){
					SItem = SoukoItem18;
					BItem = SoukoBlank18;
					SItemAmount = SoukoItemAmount18;
				}else if(i==18){
					SItem = SoukoItem19;
					BItem = SoukoBlank19;
					SItemAmount = SoukoItemAmount19;
				}else if(i==19){
					SItem = SoukoItem20;
					BItem = SoukoBlank20;
					SItemAmount = SoukoItemAmount20;
				}else if(i==20){
					SItem = SoukoItem21;
					BItem = SoukoBlank21;
					SItemAmount = SoukoItemAmount21;
				}else if(i==21){
					SItem = SoukoItem22;
					BItem = SoukoBlank22;
					SItemAmount = SoukoItemAmount22;
				}else if(i==22){
					SItem = SoukoItem23;
					BItem = SoukoBlank23;
					SItemAmount = SoukoItemAmount23;
				}else if(i==23){
					SItem = SoukoItem24;
					BItem = SoukoBlank24;
					SItemAmount = SoukoItemAmount24;
				}else if(i==24){
					SItem = SoukoItem25;
					BItem = SoukoBlank25;
					SItemAmount = SoukoItemAmount25;
				}else if(i==25){
					SItem = SoukoItem26;
					BItem = SoukoBlank26;
					SItemAmount = SoukoItemAmount26;
				}else if(i==26){
					SItem = SoukoItem27;
					BItem = SoukoBlank27;
					SItemAmount = SoukoItemAmount27;
				}else if(i==27){
					SItem = SoukoItem28;
					BItem = SoukoBlank28;
					SItemAmount = SoukoItemAmount28;
				}else if(i==28){
					SItem = SoukoItem29;
					BItem = SoukoBlank29;
					SItemAmount = SoukoItemAmount29;
				}else if(i==29){
					SItem = SoukoItem30;
					BItem = SoukoBlank30;
					SItemAmount = SoukoItemAmount30;
				}else if(i==30){
					SItem = SoukoItem31;
					BItem = SoukoBlank31;
					SItemAmount = SoukoItemAmount31;
				}else if(i==31){
					SItem = SoukoItem32;
					BItem = SoukoBlank32;
					SItemAmount = SoukoItemAmount32;
				}else if(i==32){
					SItem = SoukoItem33;
					BItem = SoukoBlank33;
					SItemAmount = SoukoItemAmount33;
				}else if(i==33){
					SItem = SoukoItem34;
					BItem = SoukoBlank34;
					SItemAmount = SoukoItemAmount34;
				}else if(i==34){
					SItem = SoukoItem35;
					BItem = SoukoBlank35;
					SItemAmount = SoukoItemAmount35;
				}else if(i==35){
					SItem = SoukoItem36;
					BItem = SoukoBlank36;
					SItemAmount = SoukoItemAmount36;
				}else if(i==36){
					SItem = SoukoItem37;
					BItem = SoukoBlank37;
					SItemAmount = SoukoItemAmount37;
				}else if(i==37){
					SItem = SoukoItem38;
					BItem = SoukoBlank38;
					SItemAmount = SoukoItemAmount38;
				}else if(i==38){
					SItem = SoukoItem39;
					BItem = SoukoBlank39;
					SItemAmount = SoukoItemAmount39;
				}else if(i==39){
					SItem = SoukoItem40;
					BItem = SoukoBlank40;
					SItemAmount = SoukoItemAmount40;
				}else if(i==40){
					SItem = SoukoItem41;
					BItem = SoukoBlank41;
					SItemAmount = SoukoItemAmount41;
				}else if(i==41){
					SItem = SoukoItem42;
					BItem = SoukoBlank42;
					SItemAmount = SoukoItemAmount42;
				}else if(i==42){
					SItem = SoukoItem43;
					BItem = SoukoBlank43;
					SItemAmount = SoukoItemAmount43;
				}else if(i==43){
					SItem = SoukoItem44;
					BItem = SoukoBlank44;
					SItemAmount = SoukoItemAmount44;
				}else if(i==44){
					SItem = SoukoItem45;
					BItem = SoukoBlank45;
					SItemAmount = SoukoItemAmount45;
				}else if(i==45){
					SItem = SoukoItem46;
					BItem = SoukoBlank46;
					SItemAmount = SoukoItemAmount46;
				}else if(i==46){
					SItem = SoukoItem47;
					BItem = SoukoBlank47;
					SItemAmount = SoukoItemAmount47;
				}else if(i==47){
					SItem = SoukoItem48;
					BItem = SoukoBlank48;
					SItemAmount = SoukoItemAmount48;
				}

				// A null lookup marks an empty slot, so the icon is hidden and the blank
				// placeholder is shown instead. The count label is shown only for stacks above
				// one: an amount of 3 shows "3", and an amount of 1 shows just the icon.
				Item_Data.Item item = Item_Data.instance.Get_Item(gui_menu.bag_item[i].item_id);
				if (item != null){
					SItem.image = item.item_Img;
					SItem.setEnabled(true);
					
					BItem.setEnabled(false);
					SItemAmount.setEnabled(false);
					
					if (gui_menu.bag_item[i].item_amount > 1){
						SItemAmount.label.text = gui_menu.bag_item[i].item_amount.ToString();
						SItemAmount.setEnabled(true);
					}
				}else{
					SItem.setEnabled(false);

					BItem.setEnabled(true);
					SItemAmount.setEnabled(false);
				}
				
			}
			
			// Storage slots have no blank widget, so an empty slot hides both icon and count. This
			// loop reuses SItem and SItemAmount and needs gui_menu.souko_item to hold at least 18
			// entries. After the method returns, those fields point at slot 18's widgets.
			for( int a = 0; a < 18; a++ )
			{
				
				if(a==0){
					SItem = Souko1;
					SItemAmount = SoukoAmount1;
				}else if(a==1){
					SItem = Souko2;
					SItemAmount = SoukoAmount2;
				}else if(a==2){
					SItem = Souko3;
					SItemAmount = SoukoAmount3;
				}else if(a==3){
					SItem = Souko4;
					SItemAmount = SoukoAmount4;
				}else if(a==4){
					SItem = Souko5;
					SItemAmount = SoukoAmount5;
				}else if(a==5){
					SItem = Souko6;
					SItemAmount = SoukoAmount6;
				}else if(a==6){
					SItem = Souko7;
					SItemAmount = SoukoAmount7;
				}else if(a==7){
					SItem = Souko8;
					SItemAmount = SoukoAmount8;
				}else if(a==8){
					SItem = Souko9;
					SItemAmount = SoukoAmount9;
				}else if(a==9){
					SItem = Souko10;
					SItemAmount = SoukoAmount10;
				}else if(a==10){
					SItem = Souko11;
					SItemAmount = SoukoAmount11;
				}else if(a==11){
					SItem = Souko12;
					SItemAmount = SoukoAmount12;
				}else if(a==12){
					SItem = Souko13;
					SItemAmount = SoukoAmount13;
				}else if(a==13){
					SItem = Souko14;
					SItemAmount = SoukoAmount14;
				}else if(a==14){
					SItem = Souko15;
					SItemAmount = SoukoAmount15;
				}else if(a==15){
					SItem = Souko16;
					SItemAmount = SoukoAmount16;
				}else if(a==16){
					SItem = Souko17;
					SItemAmount = SoukoAmount17;
				}else if( a == 17 ){
					SItem = Souko18;
					SItemAmount = SoukoAmount18;
				}
				
				
				Item_Data.Item sitem = Item_Data.instance.Get_Item(gui_menu.souko_item[a].item_id);
				if (sitem != null){
					SItem.image = sitem.item_Img;
					SItem.setEnabled(true);
					SItemAmount.setEnabled(false);
					
					if (gui_menu.souko_item[a].item_amount > 1){
						SItemAmount.label.text = gui_menu.souko_item[a].item_amount.ToString();
						SItemAmount.setEnabled(true);
					}
				}else{
					SItem.setEnabled(false);

					SItemAmount.setEnabled(false);
				}
				
			}

		}

		// Both counters are zeroed on every enable, even when item data was missing and no slot
		// was redrawn.
		intSozaiA = 0;
		intSozaiB = 0;

		SoukoAlert.setEnabled(false);

	}
	
	public void Bag_Disable(iGUIPanel caller) {
		
		// Clears the selected inventory index and hides all four selection markers, so no
		// selection survives the bag panel closing.
		gui_menu.indexInventory = -1;

		BagSelect.setEnabled(false);
		SoukoSelect.setEnabled(false);
		ShopSelect.setEnabled(false);
		QuestSelect.setEnabled(false);
		
		BagAlert.setEnabled(false);
		
		EquipmentAlert.setEnabled(false);

	}
	
	public void Souko_Disable(iGUIPanel caller) {
		
		// Does the same reset as Bag_Disable for the storage panel. It also clears
		// gui_menu.soukoWinDisp, which Bag_Disable leaves alone.
		gui_menu.indexInventory = -1;

		BagSelect.setEnabled(false);
		SoukoSelect.setEnabled(false);
		ShopSelect.setEnabled(false);
		QuestSelect.setEnabled(false);
		
		SoukoAlert.setEnabled(false);

		gui_menu.soukoWinDisp = false;
	}
	
	
	/*
	 * スキルのみのジャンプボタン
	 */
	public void SkillJump_Click(iGUIImage caller)
	{

		// Closing the bag through this handler sets timeScale back to 1. Because this method skips
		// checkWindow and never pauses, the skill window opens while the game keeps running.
		ItemBagClose_ClickUp (null);

		SkillComment.label.text = string.Empty;
		Skill.setEnabled(true);

	}
	
	
	/*
	 * スキルボタン
	 */
	public void SkillS_Click(iGUIImage caller)
	{

		// A null caller makes checkWindow also refuse while the minimap camera is enabled.
		if(!checkWindow(null)) return;
		
		SkillComment.label.text = string.Empty;
		Skill.setEnabled(true);
		Time.timeScale = 0f;
	}
	
	
	/*
	 * 図鑑
	 */
	public void BookS_Click(iGUIImage caller)
	{

		if(!checkWindow(null)) return;
		
		BookComment.label.text = string.Empty;
		Book.setEnabled(true);
		Time.timeScale = 0f;
	}
	
	
	/*
	 * マップ
	 */
	public void MapS_Click(iGUIImage caller)
	{

		if(!checkWindow(null)) return;
		
		// Opening the map is delegated entirely to these two handlers; this method itself does not
		// change timeScale.
		MapOn_Click(caller);
		MapAll_Click(caller);

	}
	
	
	/*
	 * クエスト
	 */
	public void QuestS_Click(iGUIImage caller)
	{
		
		if(!checkWindow(null)) return;
	
		QuestComment.label.text = string.Empty;
		// The quest list always reopens at its first page.
		intQuestPage = 0;
		Quest.setEnabled(true);
		Time.timeScale = 0f;
	}
	
	
	/*
	 * 設定
	 */
	public void SettingS_Click(iGUIImage caller)
	{

		if(!checkWindow(null)) return;

		//Tryのときはボタンを表示させない
		if( PlayerPrefs.GetInt("EveryplayCheck",0) == 1 ) 
		{
			// GetInt returns 0 when the key is absent, so the button is shown only when the stored
			// value is exactly 1. Nothing here hides it otherwise.
			EveryplayStart.setEnabled(true);
		}
		
		Setting.setEnabled(true);
		Time.timeScale = 0f;
	}
	
	
	
	/*
	 * ボリューム調整
	 */
	public void MusicVolume1_Click(iGUIImage caller)
	{
		// Each step stores an index from 0 to 4 and divides it by 5f, giving volumes 0, 0.2, 0.4,
		// 0.6 and 0.8; the top button is therefore 0.8, not 1. The f suffix keeps the division in
		// floating point.
		MusicVolume = 0;
		musics.volume = MusicVolume / 5f;
	}	
	
	public void MusicVolume2_Click(iGUIImage caller)
	{
		MusicVolume = 1;
		musics.volume = MusicVolume / 5f;
	}
	
	public void MusicVolume3_Click(iGUIImage caller)
	{
		MusicVolume = 2;
		musics.volume = MusicVolume / 5f;
	}
	
	public void MusicVolume4_Click(iGUIImage caller)
	{
		MusicVolume = 3;
		musics.volume = MusicVolume / 5f;
	}
	
	public void MusicVolume5_Click(iGUIImage caller)
	{
		MusicVolume = 4;
		musics.volume = MusicVolume / 5f;
	}
	
	
	public void SoundVolume1_Click(iGUIImage caller)
	{
		// Same 0 to 0.8 scale as music. goSound then plays a sample so the new level can be heard.
		SoundVolume = 0;
		sounds.volume = SoundVolume / 5f;

		goSound();
	}
	
	public void SoundVolume2_Click(iGUIImage caller)
	{
		SoundVolume = 1;
		sounds.volume = SoundVolume / 5f;
		
		goSound();
	}
	
	public void SoundVolume3_Click(iGUIImage caller)
	{
		SoundVolume = 2;
		sounds.volume = SoundVolume / 5f;
		
		goSound();
	}
	
	public void SoundVolume4_Click(iGUIImage caller)
	{
		SoundVolume = 3;
		sounds.volume = SoundVolume / 5f;
		
		goSound();
	}
	
	public void SoundVolume5_Click(iGUIImage caller)
	{
		SoundVolume = 4;
		sounds.volume = SoundVolume / 5f;
		
		goSound();
	}

	public void FarLevel1_Click(iGUIImage caller)
	{
		// The five distance buttons set field of view to 60, 67, 74, 81 and 88 (steps of 7). Each
		// value is also written to the "Camera" PlayerPrefs key.
		mainCamera.GetComponent<Camera>().fieldOfView = 60f;

		PlayerPrefs.SetFloat("Camera",60f);

	}
	
	public void FarLevel2_Click(iGUIImage caller)
	{
		mainCamera.GetComponent<Camera>().fieldOfView = 67f;

		PlayerPrefs.SetFloat("Camera",67f);
	}
	
	public void FarLevel3_Click(iGUIImage caller)
	{
		mainCamera.GetComponent<Camera>().fieldOfView = 74f;

		PlayerPrefs.SetFloat("Camera",74f);
	}

	public void FarLevel4_Click(iGUIImage caller)
	{
		mainCamera.GetComponent<Camera>().fieldOfView = 81f;

		PlayerPrefs.SetFloat("Camera",81f);
	}

	public void FarLevel5_Click(iGUIImage caller)
	{
		mainCamera.GetComponent<Camera>().fieldOfView = 88f;

		PlayerPrefs.SetFloat("Camera",88f);
	}


	private void goSound()
	{
		// Cancelling first stops a TimeStop left pending by an earlier click from firing early.
		// Unity's Invoke counts scaled time, so with timeScale at 0 the delay would never elapse;
		// the game is unpaused, the clip plays at this object's position at the new effects
		// volume, and TimeStop pauses again after about 0.01 s.
		CancelInvoke("TimeStop");
		Time.timeScale = 1f;
		AudioSource.PlayClipAtPoint( sounds.sound_List[1].audioClip , transform.position, sounds.volume );
		Invoke("TimeStop",0.01f);

	}
	

	void TimeStop()
	{
		// Called only through Invoke from goSound. It puts the game back into the paused state the
		// settings window expects.
		Time.timeScale = 0f;
	}



	/*
	 * デッドウインドウの表示切替処理
	 */
	private void ShowDeadWin()
	{

		// Does nothing while the dead window is hidden. When it is visible, every listed window is
		// closed and the stored war state is reset on each call.
		if( DeadWin.enabled )
		{
			//デッドウインドウが表示されている状態ならば、他のウインドウを閉じる
			Bag.setEnabled(false);
			Skill.setEnabled(false);
			MapAllArea.setEnabled(false);
			Book.setEnabled(false);
			Quest.setEnabled(false);
			Shop.setEnabled(false);
			Setting.setEnabled(false);
			
			//全ウインドウ
			CommentWin.setEnabled(false);
			PrisonWin.setEnabled(false);
			LockpickWin.setEnabled(false);
			BindWin.setEnabled(false);
			YouheiWin.setEnabled(false);
			HakobiWin.setEnabled(false);
			AskWin.setEnabled(false);
			Souko.setEnabled(false);
			
			// Writes WarTime as 0 and WarScene as "none" so no war state is carried over after
			// death.
			PlayerPrefs.SetInt("WarTime",0);
			PlayerPrefs.SetString("WarScene","none");
		}


	}

	
	/*
	 * メニューのチェック
	 * 一つでもチェックが有効ならばfalse
	 */ 
	public bool checkWindow(iGUIButton caller)
	{

		// With no hero controller, every open is refused before the dead-window handling runs.
		if( heroController == null )return false;
		
		// Because this runs before the checks below, a visible dead window first closes all the
		// listed windows, which lets those checks pass.
		ShowDeadWin();

		//他のメニューが表示されているならば処理中止
		if( Bag.enabled || Skill.enabled || Shop.enabled || Setting.enabled )return false;
		if( BindWin.enabled || YouheiWin.enabled || HakobiWin.enabled || AskWin.enabled )return false;
		if( CommentWin.enabled || PrisonWin.enabled || LockpickWin.enabled || Souko.enabled )return false;
		if( Book.enabled || Quest.enabled || MapAllArea.enabled )return false;

		//タイトル画面では無効
		if( GameObject.FindWithTag("Title") != null )return false;
		

		//マップ拡大縮少は無効
		if( minimapCamera != null && caller == null && minimapCamera.GetComponent<Camera>().enabled)return false;

		
		//全てのウインドウが閉じられている場合のみ、メニュー画面に行く
		return true;

	}
	
	 /*
		 * ショップ画面表示切替ボタン
		 */
	public void ShopCloseButton_Click(iGUIButton caller)
	{
		
		// This toggles the shop but always unpauses, even when the toggle has just opened the
		// shop.
		Shop.setEnabled( !Shop.enabled );

		Time.timeScale = 1f;

		
	}
	
	
	/*
	 * カメラ変更ボタン ( 右 )
	 */ 
	public void CameraR_ClickDown(iGUIButton caller)
	{
		
		// Passing the button as caller skips the minimap refusal in checkWindow, which applies
		// only to a null caller.
		if( !checkWindow(caller) )return;
		
		// The right button sets -90 and the left sets +90. Either press is ignored until
		// CameraAngle is back to 0.
		if( mouseOrbit != null && CameraAngle == 0 )
		{
			CameraAngle = -90;
		}
		
	}
	
	
	/*
	 * カメラ変更ボタン ( 左 )
	 */
	public void CameraL_ClickDown(iGUIButton caller)
	{

		if( !checkWindow(caller) )return;
		
		if( mouseOrbit != null && CameraAngle == 0 )
		{
			CameraAngle = 90;
		}
		
	}
	
	
	
	/*
	 * アイテム画面表示切替ボタン
	 */
	public void ItemBagClose_ClickUp(iGUIButton caller)
	{
		
		// Unlike the other close handlers, this one only hides and never toggles, so it can be
		// called with null, as SkillJump_Click does.
		Bag.setEnabled( false );
		
		Time.timeScale = 1f;

	}


	/*
	 * そうこ画面表示切替ボタン
	 */
	public void ItemSoukoClose_ClickUp(iGUIButton caller)
	{

		// Always hides the storage panel, which triggers Souko_Disable, and unpauses the game.
		Souko.setEnabled( false );
		Time.timeScale = 1f;

	}

	/*
	 * アイテムをそうこに送る画面表示切替ボタン
	 */
	public void ItemSoukoMakeClose_Click(iGUIButton caller)
	{
		
		// Only hides the send-to-storage panel; timeScale is left as it is.
		SoukoMake.setEnabled(false);
	}



	/*
	 * スキル画面表示切替ボタン
	 */
	public void SkillCloseButton_ClickUp(iGUIButton caller)
	{

		// Toggles the window and unpauses unconditionally, the same pattern as the book handler
		// below.
		Skill.setEnabled( !Skill.enabled );
		
		Time.timeScale = 1f;

	}
	
	/*
	 * 図鑑画面表示切替ボタン
	 */
	public void BookCloseButton_ClickUp(iGUIButton caller)
	{

		Book.setEnabled( !Book.enabled );

		Time.timeScale = 1f;

	}
	
	/*
	 * クエスト画面表示切替ボタン
	 */
	public void QuestCloseButton_ClickUp(iGUIButton caller)
	{
		
		Quest.setEnabled( !Quest.enabled );
		
		// The game stays paused while the shop is still open, so closing quests from inside the
		// shop does not resume play.
		if( Shop.enabled == false )Time.timeScale = 1f;
		
	}
}
