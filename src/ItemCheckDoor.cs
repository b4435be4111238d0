/*
 * Polls every frame until the player is within 3 units and holds an item whose id equals item_ID.
 * When that happens, it takes the item from the first matching quest slot, or else from the first
 * matching bag slot, and shows a "used" message in the menu's comment window. It then enables cld
 * and stops checking for good.
 */
using UnityEngine;

public class ItemCheckDoor : MonoBehaviour
{
	HeroController playerRoot;				// プレイヤールートのスクリプト
	GameObject rootObject;
	MouseOrbit mouseOrbit;
	GameObject mainGUI;
	GUI_Menu gui_menu;										//メニュー画面スクリプト

	private GameObject	getTheRootObject;
	private HeroController heroController;

	/// <summary>
	/// Cleared after the first successful use, so Update returns at once from then on and the item
	/// is never taken twice.
	/// </summary>
	private bool boolSyori = true;

	public	int				item_ID;
	public	Collider cld;

	public bool ItemRemove;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if (!boolSyori)
			return;
		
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
		
		// 鍵のアイテムを持っているかの判定
		float distance = Vector3.Distance(transform.position, getTheRootObject.transform.position);
		// Distance runs from this object to the player root, so a player 3.5 units away leaves the
		// inventory untouched.
		if(distance > 3.0f)return;             //主人公が近くにいない場合は処理しない
		// Counts consecutive empty quest slots (id 0 or below); the 25th empty slot in a row ends
		// the scan, so items past such a gap are not seen.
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
			
			// Only ids above 999 can match, so an item_ID of 999 or less is never consumed.
			if(gui_menu.quest_item[i].item_id == item_ID && gui_menu.quest_item[i].item_id > 999)
			{
				heroController.ResetMove();
				Item_Data.Item itemData = Item_Data.instance.Get_Item(gui_menu.quest_item[i].item_id);
				if(heroController.lang == 1)
					gui_menu.commentStr = itemData.item_Name + "を使いました";
				else
					gui_menu.commentStr = "Using the " + itemData.item_NameEng;
				gui_menu.commentWinDisp = true;
				// ItemRemove empties the whole slot; otherwise one unit is taken, and a stack of 1
				// drops to 0 and is cleared the same way.
				if(ItemRemove == true)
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
				
				cld.enabled = true;
				boolSyori = false;
				
				return;
			}
		}
		
		// All 48 bag slots are scanned, with no empty-run cutoff.
		for(int i = 0;i < 48;i++)
		{
			if(gui_menu.bag_item[i].item_id == item_ID && gui_menu.bag_item[i].item_id > 999)
			{
				heroController.ResetMove();
				Item_Data.Item itemData = Item_Data.instance.Get_Item(gui_menu.bag_item[i].item_id);
				if(heroController.lang == 1)
					gui_menu.commentStr = itemData.item_Name + "を使いました";
				else
					gui_menu.commentStr = "Using the " + itemData.item_NameEng;
				gui_menu.commentWinDisp = true;
				if(ItemRemove == true)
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
				
				cld.enabled = true;
				boolSyori = false;
				
				return;
			}
		}
	}
}
