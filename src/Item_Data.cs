using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The item table (on the GUI object). items is inspector data; Get_Item looks an id up, and the
/// Sozai methods answer the item-making screen: a result C is made from a material A and a
/// material B (the B material is the one picked in the bag, id 5000 and above).
/// </summary>
public class Item_Data : MonoBehaviour {

	public static Item_Data instance;

	public enum Equipment_Type {
		Null,
		Head_Gear,
		Armor,
		Right_Hand,
		Left_Hand,
		Shoes,
		Accessory,
		Two_Hand
	}

	[System.Serializable]
	public class Item {
		public int item_ID;
		public string item_Name = string.Empty;
		public string item_NameEng = string.Empty;
		public string description = string.Empty;
		public string descriptionEng = string.Empty;
		public Texture2D item_Img;
		public Equipment_Type equipment_Type;
		// Goes on a hotkey and is used from there (GUI_Menu.Use_Item).
		public bool potion;
		// Sell price.
		public int price;
		public int buyPrice;
		// Equipment stats.
		public int atk;
		public int def;
		public int hit;
		public int spd;
		public float criPercent;
		public float moveSpd;
		// Effect a shop copy comes with.
		public GUI_Menu.AddItemEffect addItemEffect;
		// Scene where a quest item is wanted (shown on the map); empty for none.
		public string QuestItemBasyo = string.Empty;
		// Kept in the quest list instead of the bag.
		public bool questItem;
		// Hp a potion restores.
		public int heal;
		// Materials this item is made of (0: not made).
		public int sozaiA;
		public int sozaiB;

		public Item () {
		}
	}

	public List<Item> items = new List<Item>();

	void Awake () {
		instance = this;
	}

	// The item with this id, or null.
	public Item Get_Item (int item_id) {
		for (int i = 0; i < items.Count; i++) {
			if (items[i].item_ID == item_id) {
				return items[i];
			}
		}
		return null;
	}

	// The A materials that go with material B, in the same order as GetSozaiCList.
	public List<Item> GetSozaiAList (int sozaiB) {
		List<Item> list = new List<Item>();
		for (int i = 0; i < items.Count; i++) {
			if (IsRecipeOf(items[i], sozaiB)) {
				list.Add(Get_Item(items[i].sozaiA));
			}
		}
		return list;
	}

	// What each A material makes with material B.
	public List<Item> GetSozaiCList (int sozaiB) {
		List<Item> list = new List<Item>();
		for (int i = 0; i < items.Count; i++) {
			if (IsRecipeOf(items[i], sozaiB)) {
				list.Add(items[i]);
			}
		}
		return list;
	}

	// The item made of A and B, or null when they make nothing.
	public Item CheckCombine (int sozaiA, int sozaiB) {
		for (int i = 0; i < items.Count; i++) {
			if (IsRecipeOf(items[i], sozaiB) && items[i].sozaiA == sozaiA) {
				return items[i];
			}
		}
		return null;
	}

	private bool IsRecipeOf (Item item, int sozaiB) {
		return sozaiB != 0 && item.sozaiB == sozaiB && Get_Item(item.sozaiA) != null;
	}
}
