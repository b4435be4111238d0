/*
 * Warps the player to WarpPoint when a collider tagged Player enters this trigger, and moves some
 * pets along with the player. With an empty item array the warp needs no item. Otherwise each
 * entry in item is tried in order, searching quest slots and then bag slots for its id. The first
 * hit costs one unit, shows a "used" message, enables the Spawner on each non-null spawn point of
 * that entry, then warps. If no entry matches, nothing happens.
 */
using System;
using UnityEngine;

public class ItemCheckWarp : MonoBehaviour
{
	HeroController playerRoot;				// プレイヤールートのスクリプト
	GameObject rootObject;
	MouseOrbit mouseOrbit;
	GameObject mainGUI;
	GUI_Menu gui_menu;										//メニュー画面スクリプト
	
	private GameObject	getTheRootObject;
	private HeroController heroController;

	/// <summary>
	/// Pairs an item id with the spawn points whose Spawner components are switched on when that id
	/// pays for the warp.
	/// </summary>
	[Serializable]
	public class Colloseo
	{
		public	int				item_id;
		public  GameObject[] 	SpawnPoint;
	}
	public Colloseo[] item;
	
	/// <summary>
	/// Position given to the player and moved pets; defaults to the origin.
	/// </summary>
	public Vector3 WarpPoint = new Vector3(0.0f,0.0f,0.0f);
	
	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.tag != "Player")                             //HitObjectが主人公でなかった場合は事象中断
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
		
		// An empty item list makes the warp free.
		if(item.Length == 0)
		{
			getTheRootObject.transform.position = WarpPoint;
			
			GameObject[] petArray = GameObject.FindGameObjectsWithTag("Pet");
			for(int i = 0;i < petArray.Length;i++)
			{
				// Only pets whose Goei is None are moved. The rest stay where they are.
				if(petArray[i].GetComponent<PetController>() != null && petArray[i].GetComponent<PetController>().Goei == NpcYouhei.PetTokusei.None)
				{
					petArray[i].transform.position = WarpPoint;
				}
			}
			return;
		}
		
		// 鍵のアイテムを持っているかの判定
		for(int j = 0;j < item.Length;j++)
		{
			// Reset for each entry, so the cutoff after 25 empty quest slots applies to each id's
			// scan separately.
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
				
				// Ids of 999 or less never match, so an entry with such an id never triggers a
				// warp.
				if(gui_menu.quest_item[i].item_id == item[j].item_id && gui_menu.quest_item[i].item_id > 999)
				{
					heroController.ResetMove();
					Item_Data.Item itemData = Item_Data.instance.Get_Item(gui_menu.quest_item[i].item_id);
					if(heroController.lang == 1)
						gui_menu.commentStr = itemData.item_Name + "を使いました";
					else
						gui_menu.commentStr = "Using the " + itemData.item_NameEng;
					gui_menu.commentWinDisp = true;
					// A warp always takes one unit, never the whole stack; the slot is cleared
					// once its count reaches 0.
					gui_menu.quest_item[i].item_amount--;
					if(gui_menu.quest_item[i].item_amount <= 0) {
						gui_menu.quest_item[i].item_id = 0;
						gui_menu.quest_item[i].item_amount = 0;
						gui_menu.quest_item[i].addItemEffect = GUI_Menu.AddItemEffect.None;
						gui_menu.quest_item[i].equipmentType = Item_Data.Equipment_Type.Null;
					}
					for(int k = 0;k < item[j].SpawnPoint.Length;k++)
					{
						// Null entries are skipped, but a non-null spawn point is expected to
						// carry a Spawner component.
						if(item[j].SpawnPoint[k] != null) item[j].SpawnPoint[k].GetComponent<Spawner>().enabled = true;
					}
					
					getTheRootObject.transform.position = WarpPoint;
						
					GameObject[] petArray = GameObject.FindGameObjectsWithTag("Pet");
					for(int l = 0;l < petArray.Length;l++)
					{
						if(petArray[l].GetComponent<PetController>() != null && petArray[l].GetComponent<PetController>().Goei == NpcYouhei.PetTokusei.None)
						{
							petArray[l].transform.position = WarpPoint;
						}
					}
					
					// Returning here ends both loops, so once one entry matches, later entries are
					// never checked or consumed.
					return;
				}
			}
			
			for(int i = 0;i < 48;i++)
			{
				if(gui_menu.bag_item[i].item_id == item[j].item_id && gui_menu.bag_item[i].item_id > 999)
				{
					heroController.ResetMove();
					Item_Data.Item itemData = Item_Data.instance.Get_Item(gui_menu.bag_item[i].item_id);
					if(heroController.lang == 1)
						gui_menu.commentStr = itemData.item_Name + "を使いました";
					else
						gui_menu.commentStr = "Using the " + itemData.item_NameEng;
					gui_menu.commentWinDisp = true;
					gui_menu.bag_item[i].item_amount--;
					if(gui_menu.bag_item[i].item_amount <= 0) {
						gui_menu.bag_item[i].item_id = 0;
						gui_menu.bag_item[i].item_amount = 0;
						gui_menu.bag_item[i].addItemEffect = GUI_Menu.AddItemEffect.None;
						gui_menu.bag_item[i].equipmentType = Item_Data.Equipment_Type.Null;
					}
					for(int k = 0;k < item[j].SpawnPoint.Length;k++)
					{
						if(item[j].SpawnPoint[k] != null) item[j].SpawnPoint[k].GetComponent<Spawner>().enabled = true;
					}
					
					getTheRootObject.transform.position = WarpPoint;
						
					GameObject[] petArray = GameObject.FindGameObjectsWithTag("Pet");
					for(int l = 0;l < petArray.Length;l++)
					{
						if(petArray[l].GetComponent<PetController>() != null && petArray[l].GetComponent<PetController>().Goei == NpcYouhei.PetTokusei.None)
						{
							petArray[l].transform.position = WarpPoint;
						}
					}

					return;
				}
			}
		}
	}
}
