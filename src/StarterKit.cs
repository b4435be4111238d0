/*
 * Drives a tutorial keyed on doFlag. Each frame it finds the iGUI, player and GUI objects and
 * hides the Koko pointer, then re-enables and places it according to the current step and
 * whichever windows are open. Steps 4, 8, 10, 12, 14, 16, 17, 19 and 20 advance here when the
 * player rotates Hougaku, opens a menu, gets an item or fills a hotkey slot. Other steps are left
 * to scripts that set doFlag, such as StarterObj and TargetCheck. Later blocks overwrite the
 * pointer set by earlier ones, and the HakobiWin and CommentWin checks can hide it last.
 */
using UnityEngine;

public class StarterKit : MonoBehaviour {

	private GameObject iGUI;
	private iGUICode_BreemVillage iGUIScript;

	private GameObject rootObject;
	private HeroController heroController;
	
	GUI_Menu gui_menu;
	GameObject mainGUI;
	
	/// <summary>
	/// These are latches for the hint chains below: boolDoit with boolDoit2 ends the quest-map
	/// chain, and boolDoit3 to boolDoit5 each end their own chain. None is cleared in this class.
	/// </summary>
	private bool boolDoit = false;
	private bool boolDoit2 = false;
	private bool boolDoit3 = false;
	private bool boolDoit4 = false;
	private bool boolDoit5 = false;
	
	// ゲーム進行度
	
	public int doFlag = 0;
	
	void Update () {
		// Each lookup returns early until it succeeds, so nothing below runs before the iGUI,
		// Player and GUI objects exist.
		if(iGUI == null) {
			iGUI = GameObject.FindWithTag("iGUI");
			if(iGUI == null) {
				return;
			}
			iGUIScript = iGUI.GetComponent<iGUICode_BreemVillage>();
		}
		
		if(iGUIScript != null) {
			iGUIScript.CancelSaveWar();	//帰還ボタンは出さない
		}
		
		if(rootObject == null) {
			rootObject = GameObject.FindWithTag("Player");
			if(rootObject == null) {
				return;
			}
			heroController = rootObject.GetComponent<HeroController>();
		}
		
		if(mainGUI == null) {
			mainGUI = GameObject.FindWithTag("GUI");
			if(mainGUI == null) {
				return;
			}
			gui_menu = mainGUI.GetComponent<GUI_Menu>();
		}

		
		// Koko is hidden and unrotated at the start of every frame, so it only shows where a
		// branch below enables it this frame.
		iGUIScript.Koko.enabled = false;
		iGUIScript.Koko.setRotation(0f);
		
		// Menus are forced shut until their step: Quest until doFlag passes 7, Bag until it passes
		// 12, Skill until it passes 18. Closing one also restores timeScale to 1.
		if(doFlag <= 7 && iGUIScript.Quest.enabled) {
			iGUIScript.Quest.enabled = false;
			Time.timeScale = 1;
		}
		
		if(doFlag <= 12 && iGUIScript.Bag.enabled) {
			iGUIScript.Bag.enabled = false;
			Time.timeScale = 1;
		}
		if(doFlag <= 18 && iGUIScript.Skill.enabled) {
			iGUIScript.Skill.enabled = false;
			Time.timeScale = 1;
		}

		
		if(doFlag == 2) {
			iGUIScript.Koko.setX(0.858f);
			iGUIScript.Koko.setY(0.142f);
			iGUIScript.Koko.setRotation(180f);
			iGUIScript.Koko.enabled = true;
		}
		else if(doFlag == 4) {
			iGUIScript.Koko.setX(0.002f);
			iGUIScript.Koko.setY(0.927f);
			iGUIScript.Koko.enabled = true;
			// Step 4 moves to 5 once Hougaku's rotation is nonzero.
			if(iGUIScript.Hougaku.rotation != 0) {
				doFlag++;
			}
		}
		else if(doFlag == 6) {
			iGUIScript.Koko.setX(0.858f);
			iGUIScript.Koko.setY(0.142f);
			iGUIScript.Koko.setRotation(180f);
			iGUIScript.Koko.enabled = true;
		}
		else if(doFlag == 8) {	//クエストメニュー
			iGUIScript.Koko.setX(0.713f);
			iGUIScript.Koko.setY(0.804f);
				
			// While waiting, this clears the hero's clickedFlag and sets DisplayMenu every frame.
			// Step 9 follows once Quest is open.
			heroController.clickedFlag = false;
			iGUIScript.DisplayMenu = true;

			iGUIScript.Koko.enabled = true;
			if(iGUIScript.Quest.enabled) {
				doFlag++;
			}
		}
		else if(doFlag == 10) {
			// This scans all 48 bag slots. For example, item 4007 in slot 3 moves doFlag from 10
			// to 11 that frame. Steps 12 and 14 do the same for 5001 and 1001.
			for (int i = 0; i < 48; i++) {
				const int HAKOBI = 4007;
				if(gui_menu.bag_item[i].item_id == HAKOBI && gui_menu.bag_item[i].item_id > 999) {
					doFlag++;
					break;
				}
			}
		}
		else if(doFlag == 12) {
			for (int i = 0; i < 48; i++) {
				const int MAKIMONO = 5001;
				if(gui_menu.bag_item[i].item_id == MAKIMONO && gui_menu.bag_item[i].item_id > 999) {
					doFlag++;
					break;
				}
			}
		}
		else if(doFlag == 14) {
			for (int i = 0; i < 48; i++) {
				const int KAI = 1001;
				if(gui_menu.bag_item[i].item_id == KAI && gui_menu.bag_item[i].item_id > 999) {
					doFlag++;
					break;
				}
			}
		}
		else if(doFlag == 16) {
			iGUIScript.Koko.setX(1f);
			iGUIScript.Koko.setY(0.808f);
				
			heroController.clickedFlag = false;
			iGUIScript.DisplayMenu = true;

			iGUIScript.Koko.enabled = true;
			
			if(iGUIScript.Bag.enabled) {
				doFlag++;
			}
		}
		else if(doFlag == 17) {
			for(int slotNo = 0; slotNo < 6; slotNo++) {
				const int KAI = 1001;
				// The step needs item 1001 in any of the six slots of hotkey bar 0. The return
				// skips the rest of Update for that frame.
				if(gui_menu.hotKeySlot[0].hotKeyslot[slotNo].isItem == true
				&& gui_menu.hotKeySlot[0].hotKeyslot[slotNo].item_id == KAI) {
					doFlag++;
					return;
				}
			}
			iGUIScript.Koko.setX(1f);
			iGUIScript.Koko.setY(0.808f);
			heroController.clickedFlag = false;
			iGUIScript.DisplayMenu = true;

			iGUIScript.Koko.enabled = true;
		}
		else if(doFlag == 19) {
			iGUIScript.Koko.setX(0.852f);
			iGUIScript.Koko.setY(0.811f);
				
			heroController.clickedFlag = false;
			iGUIScript.DisplayMenu = true;

			iGUIScript.Koko.enabled = true;
			
			if(iGUIScript.Skill.enabled) {
				doFlag++;
			}			
		}
		else if(doFlag == 20) {
			for(int slotNo = 0; slotNo < 6; slotNo++) {
				// Step 20 ends when any of the six slots holds a skill, not an item, whose
				// typeSkill is Attack.
				if(gui_menu.hotKeySlot[0].hotKeyslot[slotNo].isItem == false 
				&& gui_menu.hotKeySlot[0].hotKeyslot[slotNo].typeSkill == GUI_Menu.TypeSkillHover.Attack) {
					doFlag++;
					return;
				}
			}
			iGUIScript.Koko.setX(0.852f);
			iGUIScript.Koko.setY(0.811f);
			heroController.clickedFlag = false;
			iGUIScript.DisplayMenu = true;

			iGUIScript.Koko.enabled = true;
		}
		
		// 装備してすぐに外してしまうので小康状態にしてます
		if(boolDoit && boolDoit2) {
		}
		else if(iGUIScript.Quest.enabled && iGUIScript.MapAllArea.enabled) {
			// While Quest and MapAllArea are both open, the pointer marks the map and the caption
			// is set. Once Quest is open with MapAllArea closed, boolDoit2 latches and this chain
			// is skipped from then on.
			iGUIScript.Koko.setX(0.312f);
			iGUIScript.Koko.setY(0.532f);
			iGUIScript.Koko.enabled = true;
			if(heroController.lang == 1) {
				iGUIScript.MapAllComment.label.text = "このようにクエストの目的地がどこかを表示します。";
			}
			else {
				iGUIScript.MapAllComment.label.text = "Such destination of quest will display somewhere in.";
			}
			boolDoit = true;
		}
		else if(iGUIScript.Quest.enabled && boolDoit) {
			boolDoit2 = true;
		}
		else if(iGUIScript.QuestMapAll.enabled) {
			iGUIScript.Koko.setX(0.776f);
			iGUIScript.Koko.setY(0.885f);
			iGUIScript.Koko.enabled = true;
		}
		else if(iGUIScript.Quest.enabled) {
			iGUIScript.Koko.setX(0.194f);
			iGUIScript.Koko.setY(0.028f);
			iGUIScript.Koko.enabled = true;
		}
			
		if(iGUIScript.ShopAlert.enabled) {
			iGUIScript.Koko.setX(0.107f);
			iGUIScript.Koko.setY(0.664f);
			iGUIScript.Koko.enabled = true;
		}
		else if(iGUIScript.Shop.enabled) {
			iGUIScript.Koko.setX(0.023f);
			iGUIScript.Koko.setY(0.093f);
			iGUIScript.Koko.enabled = true;
		}
		
		// 装備してすぐに外してしまうので小康状態にしてます
		for(int i = 0; i < 48; i++) {
			const int KAI = 1001;
			// boolDoit3 latches once item 1001 is anywhere in the bag, ending the warehouse hints
			// that follow.
			if(gui_menu.bag_item[i].item_id == KAI && gui_menu.bag_item[i].item_id > 999) {
				boolDoit3 = true;
			}
		}
		if(boolDoit3) {
		}
		else if(iGUIScript.ItemMake.enabled && iGUIScript.SoukoAlert.enabled) {
			iGUIScript.Koko.setX(0.901f);
			iGUIScript.Koko.setY(0.661f);
			iGUIScript.Koko.enabled = true;
		}
		else if(iGUIScript.SoukoMake.enabled) {
			iGUIScript.Koko.setX(0.951f);
			iGUIScript.Koko.setY(0.028f);
			iGUIScript.Koko.enabled = true;
		}
		else if(iGUIScript.Souko.enabled) {
			iGUIScript.Koko.setX(0.426f);
			iGUIScript.Koko.setY(0.07f);
			iGUIScript.Koko.enabled = true;
		}
			
		// 装備してすぐに外してしまうので小康状態にしてます
		for(int slotNo = 0; slotNo < 6; slotNo++) {
			const int KAI = 1001;
			if(gui_menu.hotKeySlot[0].hotKeyslot[slotNo].isItem == true
			&& gui_menu.hotKeySlot[0].hotKeyslot[slotNo].item_id == KAI) {
				boolDoit4 = true;
				break;
			}
		}
		if(boolDoit4) {
		}
		else if(iGUIScript.BagAlert.enabled && iGUIScript.ItemEquip.enabled) {
			iGUIScript.Koko.setX(0.384f);
			iGUIScript.Koko.setY(0.769f);
			iGUIScript.Koko.enabled = true;
		}
		else if(iGUIScript.Bag.enabled) {
			iGUIScript.Koko.setX(0.299f);
			iGUIScript.Koko.setY(0.069f);
			iGUIScript.Koko.enabled = true;
		}

		// 他メニューを開いていたら出ないように
		if(iGUIScript.HakobiWin.enabled) {
			// This overrides every earlier placement. Only the skill hints below can enable Koko
			// again, and CommentWin can hide it once more.
			iGUIScript.Koko.enabled = false;
		}
		
		// 装備してすぐに外してしまうので小康状態にしてます
		for(int slotNo = 0; slotNo < 6; slotNo++) {
			if(gui_menu.hotKeySlot[0].hotKeyslot[slotNo].isItem == false
			&& gui_menu.hotKeySlot[0].hotKeyslot[slotNo].typeSkill == GUI_Menu.TypeSkillHover.Attack) {
				boolDoit5 = true;
				break;
			}
		}
		if(boolDoit5) {
		}
		else if(iGUIScript.SkillAlert.enabled) {
			iGUIScript.Koko.setX(0.686f);
			iGUIScript.Koko.setY(0.789f);
			iGUIScript.Koko.enabled = true;
		}
		else if(iGUIScript.Skill.enabled) {
			iGUIScript.Koko.setX(0.137f);
			iGUIScript.Koko.setY(0.453f);
			iGUIScript.Koko.enabled = true;
		}
			
		// 他メニューを開いていたら出ないように
		if(iGUIScript.CommentWin.enabled) {
			iGUIScript.Koko.enabled = false;
		}
	}
}
