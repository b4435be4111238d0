/*
 * Handles the menu, bag and crafting panels, and stores values passed in by NPC prompts (prison
 * choice, lockpick item and zone, transport data, mercenary list) in fields for later use. Labels
 * fade, and the storage panel fades in, by methods that call themselves again through Invoke until
 * they reach an opacity limit. The bag list gui_menu.bag_item and the first hotkey bar
 * gui_menu.hotKeySlot[0].hotKeyslot point at each other through linkIndex, and LinkedHotKey syncs
 * them before Bag_Enable draws 48 bag slots, 6 equipment slots and 6 hotkey slots. BagS_Click and
 * the end of LoadSouko pause the game by setting Time.timeScale to 0, while SoukoMake_Enable draws
 * the crafting rows for the item id in intSozaiB.
 */
using UnityEngine;
using iGUI;

public partial class iGUICode_BreemVillage : MonoBehaviour {


	/// <summary>
	/// Only records the chosen number in askPrisonFuctionNo; nothing on screen changes here.
	/// </summary>
	public void AskPrison(int fuctionNo){
		askPrisonFuctionNo = fuctionNo;
	}

	/// <summary>
	/// Both values are kept as given, with no range or null check, for whatever later reads
	/// askLockpickItemNo and askLockpickZoneName.
	/// </summary>
	public void AskLockpick(int getItemNo, string getZoneName){
		askLockpickItemNo = getItemNo;
		askLockpickZoneName = getZoneName;
	}

	/// <summary>
	/// Copies each field into the existing getNph object instead of keeping nph itself, so getNph
	/// must already exist, and later reassignment of nph's fields does not reach it.
	/// </summary>
	public void AskHakobi(NpcHakobi nph){
		getNph.unchin = nph.unchin;
		getNph.zoneName = nph.zoneName;
		getNph.zoneNameEng = nph.zoneNameEng;
		getNph.zoneId = nph.zoneId;
		getNph.URL = nph.URL;
		getNph.yesDepopMeAndPop = nph.yesDepopMeAndPop;
		getNph.noDepopMeAndPop = nph.noDepopMeAndPop;
	}

	/// <summary>
	/// Keeps the array reference itself, so later changes to the caller's array elements are seen
	/// through youheiList.
	/// </summary>
	public void AskYouhei(NpcYouhei.Youhei[] getYouheiList){
		youheiList = getYouheiList;
	}

	/// <summary>
	/// Each call lowers opacity by 0.1 and schedules itself again 0.3 s later, so a fully opaque
	/// label takes about ten steps, roughly 3 s, before it is disabled; Invoke runs on scaled time,
	/// so the fade stalls while Time.timeScale is 0.
	/// </summary>
	void FadeMapLabel () {
		MapLabel.setOpacity (MapLabel.opacity - 0.1f);
		if (MapLabel.opacity <= 0) {
			MapLabel.setEnabled (false);
		} else {
			Invoke ("FadeMapLabel", 0.300f);
		}
	}
	
	/// <summary>
	/// Same fade as FadeMapLabel but for the Saved label: 0.1 less opacity every 0.3 s until it
	/// reaches 0 or below, then the label is disabled.
	/// </summary>
	void FadeSavedLabel () {
		Saved.setOpacity (Saved.opacity - 0.1f);
		if (Saved.opacity <= 0) {
			Saved.setEnabled (false);
		} else {
			Invoke ("FadeSavedLabel", 0.300f);
		}
	}
	
	//Hotkeyの紐リンク
	void LinkedHotKey() {
		// First pass: each hotkey slot that holds an item and is linked takes id, amount,
		// equipment type and effect from the bag entry at its linkIndex, so on this side linkIndex
		// is a bag index.
		for (int i = 0 ; i < gui_menu.hotKeySlot [0].hotKeyslot.Count ; i++) {
			if (gui_menu.hotKeySlot [0].hotKeyslot [i].linkIndex != -1 && gui_menu.hotKeySlot [0].hotKeyslot [i].isItem) {
				gui_menu.hotKeySlot [0].hotKeyslot [i].item_id = gui_menu.bag_item [gui_menu.hotKeySlot [0].hotKeyslot [i].linkIndex].item_id;
				gui_menu.hotKeySlot [0].hotKeyslot [i].item_amount = gui_menu.bag_item [gui_menu.hotKeySlot [0].hotKeyslot [i].linkIndex].item_amount;
				gui_menu.hotKeySlot [0].hotKeyslot [i].equipmentType = gui_menu.bag_item [gui_menu.hotKeySlot [0].hotKeyslot [i].linkIndex].equipmentType;
				gui_menu.hotKeySlot [0].hotKeyslot [i].addItemEffect = gui_menu.bag_item [gui_menu.hotKeySlot [0].hotKeyslot [i].linkIndex].addItemEffect;
				// A used-up stack unlinks the slot and sets item_id to 0, which Bag_Enable draws
				// as an empty hotkey slot.
				if(gui_menu.hotKeySlot [0].hotKeyslot[i].item_amount <= 0){
					gui_menu.hotKeySlot [0].hotKeyslot [i].linkIndex = -1;
					gui_menu.hotKeySlot [0].hotKeyslot [i].item_id = 0;
				}
			}
		}
		// Second pass runs after the first, so a bag entry reads back hotkey values just
		// refreshed; on this side linkIndex is a hotkey index. Example: bag_item[3] with amount 0
		// linked to slot 1, and slot 1 linked to bag 3. Pass one clears slot 1 to id 0, and pass
		// two copies id 0 and amount 0 into bag_item[3] and unlinks it.
		for (int h = 0; h < gui_menu.bag_item.Count; h++) {
			if(gui_menu.bag_item[h].linkIndex != -1){
				gui_menu.bag_item[h].item_id = gui_menu.hotKeySlot[0].hotKeyslot[gui_menu.bag_item[h].linkIndex].item_id;
				gui_menu.bag_item[h].item_amount = gui_menu.hotKeySlot[0].hotKeyslot[gui_menu.bag_item[h].linkIndex].item_amount;
				gui_menu.bag_item[h].addItemEffect = gui_menu.hotKeySlot[0].hotKeyslot[gui_menu.bag_item[h].linkIndex].addItemEffect;
				gui_menu.bag_item[h].equipmentType = gui_menu.hotKeySlot[0].hotKeyslot[gui_menu.bag_item[h].linkIndex].equipmentType;
				// Only the link is dropped here; item_id keeps whatever was just copied from the
				// hotkey slot.
				if(gui_menu.bag_item[h].item_amount <= 0){
					gui_menu.bag_item[h].linkIndex = -1;
				}
			}
		}
	}
	
	
	public void RemoveYouhei_Click( iGUIImage caller ){
		// Only the first pet whose Goei is not None and is not flagged for a quest is destroyed.
		// Quest pets are left alone.
		GameObject[] Pet = GameObject.FindGameObjectsWithTag ("Pet");
		for(int i = 0 ; i < Pet.Length ; i ++){
			// Tagged objects without a PetController are skipped, so only pets driven by that
			// component can be removed.
			if(Pet[i].GetComponent<PetController>() != null){  
				if(Pet[i].GetComponent<PetController>().Goei != NpcYouhei.PetTokusei.None && Pet[i].GetComponent<PetController>().QuestFlag == false){
					Destroy(Pet[i]);
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Does nothing when checkWindow(null) returns false; otherwise it stops the hero's current
	/// actions through CancelS_Click before showing the menu.
	/// </summary>
	public void MenuOn_Click( iGUIImage caller ){
		
		if (checkWindow (null) == false) {return;}
		
		//ステータス全キャンセル
		
		heroController.isStarting = true;
		CancelS_Click (caller);
		
		DisplayMenu = true;
		// Cleared after the cancel steps, so the hero starts with no pending click once the menu
		// is shown.
		heroController.clickedFlag = false;

	}
	/// <summary>
	/// The caller argument is unused, so this can be called with null or from other handlers to
	/// stop casting, attacking and moving and return the hero to Idle.
	/// </summary>
	public void CancelS_Click( iGUIImage caller ){
		
		playerSkill.CastBreak();//スキル解除
		heroController.ResetAttack ();
		heroController.ResetMove ();
		if(heroController.targetEffect != null){
			// ターゲットエフェクトの削除
			Destroy(heroController.targetEffect);
		}
		heroController.ctrlAnimState = HeroController.ControlAnimationState.Idle;
	}
	
	/// <summary>
	/// Raises Souko's opacity by 0.2 every 0.1 s, about five steps from 0 to 1. The game is frozen
	/// only after the fade ends, because Invoke runs on scaled time and would never fire again if
	/// Time.timeScale were already 0.
	/// </summary>
	void LoadSouko(){
		Souko.setOpacity (Souko.opacity + 0.2f);
		if(Souko.opacity < 1){
			Invoke("LoadSouko" , 0.1f);
		} else {
			Time.timeScale = 0.0f;
		}
	}

	/// <summary>
	/// Switches from the skill window to the quest window with an empty comment; unlike BagS_Click
	/// it neither checks windows nor pauses time.
	/// </summary>
	public void QuestJump_Click( iGUIImage caller ){
		SkillCloseButton_ClickUp (null);
		QuestComment.label.text = string.Empty;
		Quest.setEnabled (true);
	}
	/// <summary>
	/// Closes the quest window and opens the bag with the comment, effect and six difference labels
	/// cleared, so stale values from an earlier item are not shown; time scale is left unchanged.
	/// </summary>
	public void BagJump_Click( iGUIImage caller ){
		QuestCloseButton_ClickUp (null);
		Comment.label.text = string.Empty;
		AddEffect.label.text = string.Empty;
		
		SummaryAttackSa.label.text = string.Empty ;
		SummaryDefendSa.label.text = string.Empty ;
		SummarySpeedSa.label.text = string.Empty ;
		SummaryHitSa.label.text = string.Empty;
		MoveSpeedSa.label.text = string.Empty;
		CriticalSa.label.text = string.Empty;


		Bag.setEnabled (true);
	}
	
	/// <summary>
	/// Same clearing as BagJump_Click, but guarded by checkWindow and followed by freezing the game
	/// while the bag is open.
	/// </summary>
	public void BagS_Click( iGUIImage caller){
		
		if (checkWindow (null) == false) {return;}
		Comment.label.text = string.Empty;
		AddEffect.label.text = string.Empty;
		
		SummaryAttackSa.label.text = string.Empty ;
		SummaryDefendSa.label.text = string.Empty ;
		SummarySpeedSa.label.text = string.Empty ;
		SummaryHitSa.label.text = string.Empty ;
		MoveSpeedSa.label.text = string.Empty ;
		CriticalSa.label.text = string.Empty ;
		
		Bag.setEnabled (true);
		Time.timeScale = 0.0f;

	}

	/// <summary>
	/// LinkedHotKey runs first so the slot icons and counts drawn below use the synced bag and
	/// hotkey data.
	/// </summary>
	public void Bag_Enable(iGUIPanel caller){
		
		//Hotkeyの紐づくアイテム取得
		LinkedHotKey();

		// Prefixing string.Empty turns each numeric stat into text; the critical rate is truncated
		// to a whole number by the int cast.
		SummaryAttack.label.text = string.Empty + playerStatus.statusCal.atk;
		SummaryDefend.label.text = string.Empty + playerStatus.statusCal.def;
		SummarySpeed.label.text = string.Empty + playerStatus.statusCal.spd;
		SummaryHit.label.text = string.Empty + playerStatus.statusCal.hit;
		Critical.label.text = string.Empty + (int)playerStatus.statusCal.criticalRate;
		
		// Text longer than two characters is cut to its first three. For example, 1.25 shows as
		// "1.2", 12.5 as "12." and 10 stays "10".
		if(playerStatus.statusCal.movespd.ToString().Length > 2){
			MoveSpeed.label.text = playerStatus.statusCal.movespd.ToString().Substring(0, 3);
		} else {
			MoveSpeed.label.text = playerStatus.statusCal.movespd.ToString();
		}
		
		// Without item data, the slot widgets keep their previous state and only EquipmentAlert
		// below is updated.
		if (Item_Data.instance != null) {
			
			//バックアイテムスロット
			for (int i = 0; i < 48; i++) {
				if (i == 0) {SItem = BagItem1;BItem = BagBlank1;SItemAmount = BagItemAmount1;}
				else if (i == 1) {SItem = BagItem2;BItem = BagBlank2;SItemAmount = BagItemAmount2;}
				else if (i == 2) {SItem = BagItem3;BItem = BagBlank3;SItemAmount = BagItemAmount3;}
				else if (i == 3) {SItem = BagItem4;BItem = BagBlank4;SItemAmount = BagItemAmount4;}
				else if (i == 4) {SItem = BagItem5;BItem = BagBlank5;SItemAmount = BagItemAmount5;}
				else if (i == 5) {SItem = BagItem6;BItem = BagBlank6;SItemAmount = BagItemAmount6;}
				else if (i == 6) {SItem = BagItem7;BItem = BagBlank7;SItemAmount = BagItemAmount7;}
				else if (i == 7) {SItem = BagItem8;BItem = BagBlank8;SItemAmount = BagItemAmount8;}
				else if (i == 8) {SItem = BagItem9;BItem = BagBlank9;SItemAmount = BagItemAmount9;}
				else if (i == 9) {SItem = BagItem10;BItem = BagBlank10;SItemAmount = BagItemAmount10;}
				else if (i == 10) {SItem = BagItem11;BItem = BagBlank11;SItemAmount = BagItemAmount11;}
				else if (i == 11) {SItem = BagItem12;BItem = BagBlank12;SItemAmount = BagItemAmount12;}
				else if (i == 12) {SItem = BagItem13;BItem = BagBlank13;SItemAmount = BagItemAmount13;}
				else if (i == 13) {SItem = BagItem14;BItem = BagBlank14;SItemAmount = BagItemAmount14;}
				else if (i == 14) {SItem = BagItem15;BItem = BagBlank15;SItemAmount = BagItemAmount15;}
				else if (i == 15) {SItem = BagItem16;BItem = BagBlank16;SItemAmount = BagItemAmount16;}
				else if (i == 16) {SItem = BagItem17;BItem = BagBlank17;SItemAmount = BagItemAmount17;}
				else if (i == 17) {SItem = BagItem18;BItem = BagBlank18;SItemAmount = BagItemAmount18;}
				else if (i == 18) {SItem = BagItem19;BItem = BagBlank19;SItemAmount = BagItemAmount19;}
				else if (i == 19) {SItem = BagItem20;BItem = BagBlank20;SItemAmount = BagItemAmount20;}
				else if (i == 20) {SItem = BagItem21;BItem = BagBlank21;SItemAmount = BagItemAmount21;}
				else if (i == 21) {SItem = BagItem22;BItem = BagBlank22;SItemAmount = BagItemAmount22;}
				else if (i == 22) {SItem = BagItem23;BItem = BagBlank23;SItemAmount = BagItemAmount23;}
				else if (i == 23) {SItem = BagItem24;BItem = BagBlank24;SItemAmount = BagItemAmount24;}
				else if (i == 24) {SItem = BagItem25;BItem = BagBlank25;SItemAmount = BagItemAmount25;}
				else if (i == 25) {SItem = BagItem26;BItem = BagBlank26;SItemAmount = BagItemAmount26;}
				else if (i == 26) {SItem = BagItem27;BItem = BagBlank27;SItemAmount = BagItemAmount27;}
				else if (i == 27) {SItem = BagItem28;BItem = BagBlank28;SItemAmount = BagItemAmount28;}
				else if (i == 28) {SItem = BagItem29;BItem = BagBlank29;SItemAmount = BagItemAmount29;}
				else if (i == 29) {SItem = BagItem30;BItem = BagBlank30;SItemAmount = BagItemAmount30;}
				else if (i == 30) {SItem = BagItem31;BItem = BagBlank31;SItemAmount = BagItemAmount31;}
				else if (i == 31) {SItem = BagItem32;BItem = BagBlank32;SItemAmount = BagItemAmount32;}
				else if (i == 32) {SItem = BagItem33;BItem = BagBlank33;SItemAmount = BagItemAmount33;}
				else if (i == 33) {SItem = BagItem34;BItem = BagBlank34;SItemAmount = BagItemAmount34;}
				else if (i == 34) {SItem = BagItem35;BItem = BagBlank35;SItemAmount = BagItemAmount35;}
				else if (i == 35) {SItem = BagItem36;BItem = BagBlank36;SItemAmount = BagItemAmount36;}
				else if (i == 36) {SItem = BagItem37;BItem = BagBlank37;SItemAmount = BagItemAmount37;}
				else if (i == 37) {SItem = BagItem38;BItem = BagBlank38;SItemAmount = BagItemAmount38;}
				else if (i == 38) {SItem = BagItem39;BItem = BagBlank39;SItemAmount = BagItemAmount39;}
				else if (i == 39) {SItem = BagItem40;BItem = BagBlank40;SItemAmount = BagItemAmount40;}
				else if (i == 40) {SItem = BagItem41;BItem = BagBlank41;SItemAmount = BagItemAmount41;}
				else if (i == 41) {SItem = BagItem42;BItem = BagBlank42;SItemAmount = BagItemAmount42;}
				else if (i == 42) {SItem = BagItem43;BItem = BagBlank43;SItemAmount = BagItemAmount43;}
				else if (i == 43) {SItem = BagItem44;BItem = BagBlank44;SItemAmount = BagItemAmount44;}
				else if (i == 44) {SItem = BagItem45;BItem = BagBlank45;SItemAmount = BagItemAmount45;}
				else if (i == 45) {SItem = BagItem46;BItem = BagBlank46;SItemAmount = BagItemAmount46;}
				else if (i == 46) {SItem = BagItem47;BItem = BagBlank47;SItemAmount = BagItemAmount47;}
				else if (i == 47) {SItem = BagItem48;BItem = BagBlank48;SItemAmount = BagItemAmount48;}
				
				// An id with no item data yields null, and the slot then shows its blank
				// placeholder instead of an icon.
				Item_Data.Item item = Item_Data.instance.Get_Item(gui_menu.bag_item [i].item_id);
				
				if (item != null) {
					SItem.image = item.item_Img;
					SItem.setEnabled (true);
					BItem.setEnabled (false);
					SItemAmount.setEnabled (false);
					// The count label appears only for stacks above 1, so a single item shows just
					// its icon.
					if( gui_menu.bag_item [i].item_amount > 1 ){
						SItemAmount.label.text = gui_menu.bag_item[i].item_amount.ToString();
						SItemAmount.setEnabled (true);
					}
				} else {
					SItem.setEnabled (false);
					BItem.setEnabled (true);
					SItemAmount.setEnabled (false);
				}
			}
			
			//装備アイテムスロット
			for (int i = 0; i < 6; i++) {
				if (i == 0) {SItem = EquipItem1;}
				else if (i == 1) {SItem = EquipItem2;}
				else if (i == 2) {SItem = EquipItem3;}
				else if (i == 3) {SItem = EquipItem4;}
				else if (i == 4) {SItem = EquipItem5;}
				else if (i == 5) {SItem = EquipItem6;}
				
				Item_Data.Item item = Item_Data.instance.Get_Item (gui_menu.slotEquipment_item [i].item_id);
				
				if (item != null) {
					SItem.image = item.item_Img;
					SItem.setEnabled (true);
				} else {
					SItem.setEnabled (false);
				}
			}
			
			//ホットスロットアイテム
			for (int i = 0; i < 6; i++) {
				if (i == 0) {SItem = BagTopItem1;SItemAmount = BagTopItemAmount1;}
				else if (i == 1) {SItem = BagTopItem2;SItemAmount = BagTopItemAmount2;}
				else if (i == 2) {SItem = BagTopItem3;SItemAmount = BagTopItemAmount3;}
				else if (i == 3) {SItem = BagTopItem4;SItemAmount = BagTopItemAmount4;}
				else if (i == 4) {SItem = BagTopItem5;SItemAmount = BagTopItemAmount5;}
				else if (i == 5) {SItem = BagTopItem6;SItemAmount = BagTopItemAmount6;}
				if(gui_menu.hotKeySlot[0].hotKeyslot[i].item_id == 0){
					SItem.setEnabled (false);
					SItemAmount.setEnabled (false);
				} else {
					if (gui_menu.hotKeySlot[0].hotKeyslot[i].isItem == true) {
						SItem.image = Item_Data.instance.Get_Item(gui_menu.hotKeySlot[0].hotKeyslot[i].item_id).item_Img;
					} else  {
						SItemAmount.setEnabled (false);
						if(gui_menu.hotKeySlot[0].hotKeyslot[i].typeSkill == GUI_Menu.TypeSkillHover.Passive){
							SItem.image = playerSkill.passiveSkill[playerSkill.FindSkillIndex(gui_menu.hotKeySlot[0].hotKeyslot[i].item_id)].skillIcon;
						} else if(gui_menu.hotKeySlot[0].hotKeyslot[i].typeSkill == GUI_Menu.TypeSkillHover.Buff) {
							SItem.image = playerSkill.activeSkillBuff[playerSkill.FindSkillIndex(gui_menu.hotKeySlot[0].hotKeyslot[i].item_id)].skillIcon;
						} else if (gui_menu.hotKeySlot[0].hotKeyslot[i].typeSkill == GUI_Menu.TypeSkillHover.Attack){
							SItem.image = playerSkill.activeSkillAttack[playerSkill.FindSkillIndex(gui_menu.hotKeySlot[0].hotKeyslot[i].item_id)].skillIcon;
						}
					}
			
					// Unlike bag slots, hotkey items show their count even when it is 1; skill
					// slots never show a count.
					if (gui_menu.hotKeySlot[0].hotKeyslot[i].item_id != 0 && gui_menu.hotKeySlot [0].hotKeyslot [i].isItem == true) {
						SItemAmount.label.text = gui_menu.hotKeySlot [0].hotKeyslot [i].item_amount.ToString();
						SItemAmount.setEnabled (true);
					} else {
						SItemAmount.setEnabled (false);
					}
					SItem.setEnabled (true);
				}

			}

			BagCoinNumber.label.text = gui_menu.money.ToString();

			// A lang value of 1 picks the Japanese caption; any other value shows the English one.
			if(heroController.lang == 1){
				BagMeiseiLabel.label.text = "名声";
			} else {
				BagMeiseiLabel.label.text = "Fame";
			}
			BagMeisei.label.text = playerStatus.status.meisei.ToString(); 
		}
		
		// Runs even when item data is missing, so the equipment alert is always hidden whenever
		// the bag is enabled.
		EquipmentAlert.setEnabled (false);
	}

	public void SoukoMake_Disable(iGUIPanel caller){
		SoukoAlert.setEnabled (false);
	}

	/// <summary>
	/// Draws up to six crafting rows for the item id in intSozaiB: column A from GetSozaiAList,
	/// column B the same item's image on every row, and column C from GetSozaiCList at the same
	/// index. listSozaiC needs at least as many entries as listSozaiA, and the item must exist
	/// whenever listSozaiA is non-empty.
	/// </summary>
	public void SoukoMake_Enable(iGUIPanel caller){
		
		SoukoMakeSummaryAttack.label.text = string.Empty + playerStatus.statusCal.atk;
		SoukoMakeSummaryDefend.label.text = string.Empty + playerStatus.statusCal.def;
		SoukoMakeSummarySpeed.label.text = string.Empty + playerStatus.statusCal.spd;
		SoukoMakeSummaryHit.label.text = string.Empty + playerStatus.statusCal.hit;
		SoukoMakeCritical.label.text = string.Empty + (int)playerStatus.statusCal.criticalRate;

		if(playerStatus.statusCal.movespd.ToString().Length > 2){
			SoukoMakeMoveSpeed.label.text = playerStatus.statusCal.movespd.ToString().Substring(0, 3);
		} else {
			SoukoMakeMoveSpeed.label.text = playerStatus.statusCal.movespd.ToString();
		}
		
		SoukoMakeSummaryAttackSa.label.text = string.Empty ;
		SoukoMakeSummaryDefendSa.label.text = string.Empty ;
		SoukoMakeSummarySpeedSa.label.text = string.Empty ;
		SoukoMakeSummaryHitSa.label.text = string.Empty ;
		SoukoMakeMoveSpeedSa.label.text = string.Empty ;
		SoukoMakeCriticalSa.label.text = string.Empty ;
		
		// All 18 material widgets are hidden first so that rows beyond the current list's count do
		// not keep icons from a previously shown recipe.
		SozaiA1.setEnabled(false);
		SozaiA2.setEnabled(false);
		SozaiA3.setEnabled(false);
		SozaiA4.setEnabled(false);
		SozaiA5.setEnabled(false);
		SozaiA6.setEnabled(false);
		SozaiB1.setEnabled(false);
		SozaiB2.setEnabled(false);
		SozaiB3.setEnabled(false);
		SozaiB4.setEnabled(false);
		SozaiB5.setEnabled(false);
		SozaiB6.setEnabled(false);
		SozaiC1.setEnabled(false);
		SozaiC2.setEnabled(false);
		SozaiC3.setEnabled(false);
		SozaiC4.setEnabled(false);
		SozaiC5.setEnabled(false);
		SozaiC6.setEnabled(false);
		
		SoukoMakeComment.label.text = string.Empty;
		
		//作成アイテム「リスト」 を取得
		listSozaiA = Item_Data.instance.GetSozaiAList( intSozaiB );
		Item_Data.Item item = Item_Data.instance.Get_Item(intSozaiB);
		
		listSozaiC = Item_Data.instance.GetSozaiCList( intSozaiB );
		
		
		// Row k is shown only when listSozaiA has more than k-1 entries; for example, a count of 2
		// shows rows 1 and 2 and leaves rows 3 to 6 hidden.
		if (listSozaiA.Count > 0) {
			SozaiA1.image = listSozaiA [0].item_Img;
			SozaiA1.setEnabled (true);
			
			SozaiB1.image = item.item_Img;
			SozaiB1.setEnabled (true);
			
			SozaiC1.image = listSozaiC [0].item_Img;
			SozaiC1.setEnabled (true);
			
			// Opacity is reset to full before the ownership test because the widgets are reused
			// and could still be dimmed from an earlier recipe.
			SozaiA1.setOpacity (1);
			SozaiC1.setOpacity (1);
			
			//所持しているか
			if(GetItemSlot(listSozaiA[0].item_ID) == -1){
				SozaiA1.setOpacity (0.5f);
				SozaiC1.setOpacity (0.5f);
			}
			
		}
		if (listSozaiA.Count > 1) {
			SozaiA2.image = listSozaiA [1].item_Img;
			SozaiA2.setEnabled (true);
			
			SozaiB2.image = item.item_Img;
			SozaiB2.setEnabled (true);
			
			SozaiC2.image = listSozaiC[1].item_Img; 
			SozaiC2.setEnabled (true);
			SozaiA2.setOpacity (1);
			SozaiC2.setOpacity (1);
			
			if(GetItemSlot(listSozaiA[1].item_ID) == -1){
				SozaiA2.setOpacity (0.5f);
				SozaiC2.setOpacity (0.5f);
			}
		}
		
		if (listSozaiA.Count > 2) {
			SozaiA3.image = listSozaiA [2].item_Img;
			SozaiA3.setEnabled (true);
			
			SozaiB3.image = item.item_Img;
			SozaiB3.setEnabled (true);
			
			SozaiC3.image = listSozaiC[2].item_Img;
			SozaiC3.setEnabled (true);
			SozaiA3.setOpacity (1);
			SozaiC3.setOpacity (1);
			
			if(GetItemSlot(listSozaiA[2].item_ID) == -1){
				SozaiA3.setOpacity (0.5f);
				SozaiC3.setOpacity (0.5f);
			}
		}
		if (listSozaiA.Count > 3) {
			SozaiA4.image = listSozaiA [3].item_Img;
			SozaiA4.setEnabled (true);
			
			SozaiB4.image = item.item_Img;
			SozaiB4.setEnabled (true);
			
			SozaiC4.image = listSozaiC [3].item_Img;
			SozaiC4.setEnabled (true);
			
			SozaiA4.setOpacity (1);
			SozaiC4.setOpacity (1);
			
			if(GetItemSlot(listSozaiA[3].item_ID) == -1){
				SozaiA4.setOpacity (0.5f);
				SozaiC4.setOpacity (0.5f);
			}
		}
		if (listSozaiA.Count > 4) {
			SozaiA5.image = listSozaiA [4].item_Img;
			SozaiA5.setEnabled (true);
			
			SozaiB5.image = item.item_Img;
			SozaiB5.setEnabled (true);
			
			SozaiC5.image = listSozaiC[4].item_Img; 
			SozaiC5.setEnabled (true);
			
			SozaiA5.setOpacity (1);
			SozaiC5.setOpacity (1);
			
			if(GetItemSlot(listSozaiA[4].item_ID) == -1){
				SozaiA5.setOpacity (0.5f);
				SozaiC5.setOpacity (0.5f);
			}
		}
		if (listSozaiA.Count > 5) {
			SozaiA6.image = listSozaiA [5].item_Img;
			SozaiA6.setEnabled (true);
			
			SozaiB6.image = item.item_Img;
			SozaiB6.setEnabled (true);
			
			SozaiC6.image = listSozaiC[5].item_Img; 
			SozaiC6.setEnabled (true);
			
			SozaiA6.setOpacity (1);
			SozaiC6.setOpacity (1);
			
			if(GetItemSlot(listSozaiA[5].item_ID) == -1){
				SozaiA6.setOpacity (0.5f);
				SozaiC6.setOpacity (0.5f);
			}
		}
		
	}
}
