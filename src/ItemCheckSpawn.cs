/*
 * Checks each frame until the player holds an item whose ID equals item_ID and is above 999, then
 * enables the parent Spawner and stops checking for good. The GUI menu is found by its tag once
 * and cached. Quest items are searched before bag items, and only a quest-item match also calls
 * DoQuestItem.
 */
using UnityEngine;

public class ItemCheckSpawn : MonoBehaviour {

	private HeroController playerRoot;
	private GameObject rootObject;
	private MouseOrbit mouseOrbit;
	private GameObject mainGUI;
	private GUI_Menu gui_menu;
	public int item_ID;
	private bool boolSyori = true;

	public bool isQuest = true;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(!boolSyori) {
			return;
		}
		if(gui_menu == null) {
			//タグから探す
			mainGUI = GameObject.FindWithTag("GUI");
			if(mainGUI == null) {
				return;
			}
			
			//GUIメニューの取得
			gui_menu = mainGUI.GetComponent<GUI_Menu>();
		}
		//クエストアイテム
		for(int i = 0; i < gui_menu.quest_item.Count; i++) {
			//所有アイテム
			if(gui_menu.quest_item[i].item_id == item_ID && gui_menu.quest_item[i].item_id > 999) {
				GetComponentInParent<Spawner>().enabled = true;
				gui_menu.DoQuestItem(gui_menu.quest_item[i].item_id);
				// Clearing the flag makes every later Update return at once.
				boolSyori = false;
				return;
			}
		}
		
		
		//バッグアイテム
		for(int i = 0; i < gui_menu.bag_item.Count; i++) {
			//所有アイテム
			if(gui_menu.bag_item[i].item_id == item_ID && gui_menu.bag_item[i].item_id > 999) {
				GetComponentInParent<Spawner>().enabled = true;
				boolSyori = false;
				return;
			}
		}
		
		
	}
}
