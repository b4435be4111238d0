using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// What the hero carries (on the GUI object): bag, quest items, warehouse, equipment, hotkeys,
/// skill points, favour of each faction and money, with the flags that open the HUD's windows.
/// An empty slot has item_id 0, amount 0, linkIndex -1, type Null and effect None.
/// Money and the warehouse are shared by all save slots; the rest is saved per slot.
/// </summary>
public class GUI_Menu : MonoBehaviour {

	public enum AddItemEffect {
		None,
		ATK,
		SPD,
		HIT,
		DEF,
		Fire,
		Wind,
		Water,
		Thunder,
		Stun,
		Poison,
		Snare,
		Heal,
		Blood
	}

	public enum TypeSkillHover {
		Null,
		Attack,
		Buff,
		Passive
	}

	[System.Serializable]
	public class Bag {
		public int item_id;
		public int item_amount;
		public Item_Data.Equipment_Type equipmentType;
		// Bag slot: the hotkey it is on; hotkey: the bag slot it uses (or the skill column); -1 for none.
		public int linkIndex = -1;
		// Hotkey: holds an item rather than a skill.
		public bool isItem;
		public TypeSkillHover typeSkill;
		public AddItemEffect addItemEffect;
		public float recastTimer;

		public Bag () {
		}
	}

	[System.Serializable]
	public class SlotEquipment {
		public int item_id;
		public Item_Data.Equipment_Type equipmentType;
		public AddItemEffect addItemEffect;

		public SlotEquipment () {
		}
	}

	[System.Serializable]
	public class HotKeySlot {
		public List<Bag> hotKeyslot = new List<Bag>();

		public HotKeySlot () {
		}
	}

	[System.Serializable]
	public class ItemShop {
		public bool openItemShop;
		public List<int> itemID = new List<int>();

		public ItemShop () {
		}
	}

	[System.Serializable]
	public class SkillPoint {
		public int skill_id;
		public int point;

		public SkillPoint () {
		}
	}

	// Ids above this are pages of the library book, not kept in the bag.
	private const int BOOK_PAGE = 10000;
	// Quest items are kept in 21 pages of 24 (the save keys SelectSave deletes); the quest book
	// looks one page ahead, so the list has one blank page more.
	private const int QUEST_SLOTS = 504;

	[HideInInspector]
	public List<Bag> bag_item;
	[HideInInspector]
	public List<Bag> quest_item;
	[HideInInspector]
	public List<Bag> souko_item;
	// Head, armor, right hand (or both hands), left hand, shoes, accessory, and two spare.
	[HideInInspector]
	public List<SlotEquipment> slotEquipment_item;
	[HideInInspector]
	public HotKeySlot[] hotKeySlot;
	[HideInInspector]
	public ItemShop[] itemShop;
	[HideInInspector]
	public SkillPoint[] skill_point_A;
	[HideInInspector]
	public SkillPoint[] skill_point_B;
	[HideInInspector]
	public SkillPoint[] skill_point_C;
	// Favour 0..100, one per EnemyStatus.Fuction value.
	[HideInInspector]
	public int[] fuction;

	[HideInInspector]
	public int indexInventory = -1;
	[HideInInspector]
	public int money;

	[HideInInspector]
	public string commentStr = string.Empty;
	[HideInInspector]
	public bool commentWinDisp;
	[HideInInspector]
	public string prisonStr = string.Empty;
	[HideInInspector]
	public string lockpickStr = string.Empty;
	[HideInInspector]
	public bool askPrisonDisp;
	[HideInInspector]
	public bool askLockpickDisp;
	[HideInInspector]
	public bool bindWinDisp;
	[HideInInspector]
	public bool soukoWinDisp;
	[HideInInspector]
	public bool youheiWinDisp;
	[HideInInspector]
	public bool hakobiWinDisp;

	// Prefab of an item lying in the world (with Item_Obj), for Drop_Item.
	public GameObject item_Obj_Pref;

	void Awake () {
		bag_item = NewSlots(48);
		souko_item = NewSlots(48);
		quest_item = NewSlots(QUEST_SLOTS + 24);
		slotEquipment_item = new List<SlotEquipment>();
		for (int i = 0; i < 8; i++) {
			slotEquipment_item.Add(new SlotEquipment());
		}
		hotKeySlot = new HotKeySlot[] { new HotKeySlot() };
		hotKeySlot[0].hotKeyslot = NewSlots(6);
		itemShop = new ItemShop[] { new ItemShop() };
		skill_point_A = NewSkillPoints(1001);
		skill_point_B = NewSkillPoints(2001);
		skill_point_C = NewSkillPoints(3001);
		fuction = new int[System.Enum.GetValues(typeof(EnemyStatus.Fuction)).Length];
	}

	void Start () {
		// A new area's menu takes what the hero carried from the save made before leaving.
		Load(PlayerPrefs.GetInt("indexRootNo", 1));
	}

	// Puts the item in the quest list or the bag: stacked on the same id (not equipment), else in
	// the first free slot. A book page is only marked as read. False when there is no room.
	public bool Pickup_Item (Item_Obj item) {
		if (item.item_id > BOOK_PAGE) {
			PlayerPrefs.SetString("Book[" + item.item_id + "]", "True");
			return true;
		}
		Item_Data.Item data = Item_Data.instance.Get_Item(item.item_id);
		int amount = item.item_amount > 0 ? item.item_amount : 1;
		if (data.questItem) {
			return PutIn(quest_item.GetRange(0, QUEST_SLOTS), item, data, amount);
		}
		return PutIn(bag_item, item, data, amount);
	}

	// Uses the potion in the bag slot indexInventory: restores its hp and takes one away.
	public bool Use_Item (int itemId) {
		Item_Data.Item item = Item_Data.instance.Get_Item(itemId);
		Bag slot = bag_item[indexInventory];
		if (item == null || !item.potion || slot.item_id != itemId || slot.item_amount <= 0) {
			return false;
		}
		PlayerStatus playerStatus = HeroStatus();
		playerStatus.statusCal.hp = System.Math.Min(playerStatus.hpMax, playerStatus.statusCal.hp + item.heal);
		playerStatus.status.hp = playerStatus.statusCal.hp;
		slot.item_amount--;
		// The hotkeys of a used-up stack are unlinked by the HUD (LinkedHotKey), after the caller set its recast.
		if (slot.item_amount <= 0) {
			ClearSlot(slot);
		}
		return true;
	}

	// Leaves amount of the bag slot index on the ground at position.
	public void Drop_Item (int index, Vector3 position, int amount) {
		Bag slot = bag_item[index];
		if (slot.item_id <= 0) {
			return;
		}
		int count = System.Math.Min(amount, System.Math.Max(slot.item_amount, 1));
		GameObject obj = (GameObject)Instantiate(item_Obj_Pref, position, Quaternion.identity);
		Item_Obj itemObj = obj.GetComponent<Item_Obj>();
		itemObj.item_id = slot.item_id;
		itemObj.item_amount = count;
		itemObj.SetItem();
		itemObj.equipmentType = slot.equipmentType;
		itemObj.addItemEffect = slot.addItemEffect;
		slot.item_amount -= count;
		if (slot.item_amount <= 0) {
			ClearSlot(slot);
			UnlinkHotKeys(index);
		}
	}

	// Uses up one of the quest item itemId (it has done its work, e.g. called a monster).
	public void DoQuestItem (int itemId) {
		for (int i = 0; i < quest_item.Count; i++) {
			if (quest_item[i].item_id == itemId) {
				Item_Data.Item item = Item_Data.instance.Get_Item(itemId);
				quest_item[i].item_amount--;
				if (quest_item[i].item_amount <= 0) {
					ClearSlot(quest_item[i]);
				}
				if (GameObject.FindWithTag("Player").GetComponent<HeroController>().lang == 1) {
					commentStr = item.item_Name + "を使いました";
				} else {
					commentStr = "Using the " + item.item_NameEng;
				}
				commentWinDisp = true;
				return;
			}
		}
	}

	// A piece of equipment gets a random effect with a chance of percent out of 100; others get none.
	public AddItemEffect GetItemEffect (Item_Data.Item item, int percent) {
		if (item == null || item.equipment_Type == Item_Data.Equipment_Type.Null) {
			return AddItemEffect.None;
		}
		if (Random.Range(0, 100) >= percent) {
			return AddItemEffect.None;
		}
		return (AddItemEffect)Random.Range(1, System.Enum.GetValues(typeof(AddItemEffect)).Length);
	}

	public void AddStatEquipmentToPlayer (Item_Data.Item item) {
		ChangeEquipment(item, 1);
	}

	public void RemoveStatEquipmentToPlayer (Item_Data.Item item) {
		ChangeEquipment(item, -1);
	}

	// Adds (sign 1) or takes away (sign -1) the item's stats from the hero's equipment sums.
	private void ChangeEquipment (Item_Data.Item item, int sign) {
		if (item == null) {
			return;
		}
		PlayerStatus playerStatus = HeroStatus();
		playerStatus.equipAtk += sign * item.atk;
		playerStatus.equipDef += sign * item.def;
		playerStatus.equipHit += sign * item.hit;
		playerStatus.equipSpd += sign * item.spd;
		playerStatus.equipCriPercent += sign * item.criPercent;
		playerStatus.equipMoveSpd += sign * item.moveSpd;
		playerStatus.UpdateAttribute();
	}

	public void Save (int indexRootNo) {
		string n = "[" + indexRootNo + "]";
		for (int i = 0; i < bag_item.Count; i++) {
			SaveSlot("Bag", "Bag", n + "[" + i + "]", bag_item[i]);
		}
		for (int i = 0; i < QUEST_SLOTS; i++) {
			SaveSlot("Quest", "Quest", n + "[" + i + "]", quest_item[i]);
		}
		for (int i = 0; i < hotKeySlot[0].hotKeyslot.Count; i++) {
			SaveSlot("HotKey", "Hotkey", n + "[" + i + "]", hotKeySlot[0].hotKeyslot[i]);
		}
		for (int i = 0; i < slotEquipment_item.Count; i++) {
			PlayerPrefs.SetInt("Equip_Item_ID" + n + "[" + i + "]", slotEquipment_item[i].item_id);
			PlayerPrefs.SetInt("Equip_Type" + n + "[" + i + "]", (int)slotEquipment_item[i].equipmentType);
			PlayerPrefs.SetInt("Equip_Add_Effect" + n + "[" + i + "]", (int)slotEquipment_item[i].addItemEffect);
		}
		foreach (SkillPoint[] tree in new SkillPoint[][] { skill_point_A, skill_point_B, skill_point_C }) {
			for (int i = 0; i < tree.Length; i++) {
				PlayerPrefs.SetInt("Skill_Point" + n + "[" + tree[i].skill_id + "]", tree[i].point);
			}
		}
		// Entries 0..12 are the factions the character creation sets up.
		for (int i = 0; i <= (int)EnemyStatus.Fuction.Zaia; i++) {
			PlayerPrefs.SetInt("Fuction" + n + "[" + i + "]", fuction[i]);
		}
		// Shared by all save slots.
		PlayerPrefs.SetInt("Money", money);
		for (int i = 0; i < souko_item.Count; i++) {
			SaveSlot("Souko", "Souko", "[" + i + "]", souko_item[i]);
		}
	}

	// Keys that are not saved keep the current values.
	public void Load (int indexRootNo) {
		string n = "[" + indexRootNo + "]";
		for (int i = 0; i < bag_item.Count; i++) {
			LoadSlot("Bag", "Bag", n + "[" + i + "]", bag_item[i]);
		}
		for (int i = 0; i < QUEST_SLOTS; i++) {
			LoadSlot("Quest", "Quest", n + "[" + i + "]", quest_item[i]);
		}
		for (int i = 0; i < hotKeySlot[0].hotKeyslot.Count; i++) {
			LoadSlot("HotKey", "Hotkey", n + "[" + i + "]", hotKeySlot[0].hotKeyslot[i]);
		}
		for (int i = 0; i < slotEquipment_item.Count; i++) {
			SlotEquipment slot = slotEquipment_item[i];
			slot.item_id = PlayerPrefs.GetInt("Equip_Item_ID" + n + "[" + i + "]", slot.item_id);
			slot.equipmentType = (Item_Data.Equipment_Type)PlayerPrefs.GetInt("Equip_Type" + n + "[" + i + "]", (int)slot.equipmentType);
			slot.addItemEffect = (AddItemEffect)PlayerPrefs.GetInt("Equip_Add_Effect" + n + "[" + i + "]", (int)slot.addItemEffect);
		}
		foreach (SkillPoint[] tree in new SkillPoint[][] { skill_point_A, skill_point_B, skill_point_C }) {
			for (int i = 0; i < tree.Length; i++) {
				tree[i].point = PlayerPrefs.GetInt("Skill_Point" + n + "[" + tree[i].skill_id + "]", tree[i].point);
			}
		}
		for (int i = 0; i <= (int)EnemyStatus.Fuction.Zaia; i++) {
			fuction[i] = PlayerPrefs.GetInt("Fuction" + n + "[" + i + "]", fuction[i]);
		}
		money = PlayerPrefs.GetInt("Money", money);
		for (int i = 0; i < souko_item.Count; i++) {
			LoadSlot("Souko", "Souko", "[" + i + "]", souko_item[i]);
		}
		// The hero wears what was loaded.
		PlayerStatus playerStatus = HeroStatus();
		if (playerStatus != null) {
			playerStatus.equipAtk = 0;
			playerStatus.equipDef = 0;
			playerStatus.equipHit = 0;
			playerStatus.equipSpd = 0;
			playerStatus.equipCriPercent = 0f;
			playerStatus.equipMoveSpd = 0f;
			for (int i = 0; i < slotEquipment_item.Count; i++) {
				AddStatEquipmentToPlayer(Item_Data.instance.Get_Item(slotEquipment_item[i].item_id));
			}
			playerStatus.UpdateAttribute();
		}
	}

	private List<Bag> NewSlots (int count) {
		List<Bag> slots = new List<Bag>();
		for (int i = 0; i < count; i++) {
			slots.Add(new Bag());
		}
		return slots;
	}

	private SkillPoint[] NewSkillPoints (int firstId) {
		SkillPoint[] points = new SkillPoint[8];
		for (int i = 0; i < points.Length; i++) {
			points[i] = new SkillPoint();
			points[i].skill_id = firstId + i;
		}
		return points;
	}

	private bool PutIn (List<Bag> slots, Item_Obj item, Item_Data.Item data, int amount) {
		Bag target = null;
		if (data.equipment_Type == Item_Data.Equipment_Type.Null) {
			target = slots.Find(s => s.item_id == item.item_id);
		}
		if (target == null) {
			target = slots.Find(s => s.item_id <= 0);
			if (target == null) {
				return false;
			}
			ClearSlot(target);
			target.item_id = item.item_id;
			target.equipmentType = data.equipment_Type;
			target.addItemEffect = item.addItemEffect;
			// Equipment (ids 2000..2999) is not a hotkey item.
			target.isItem = !(item.item_id >= 2000 && item.item_id <= 2999);
		}
		target.item_amount += amount;
		return true;
	}

	private void ClearSlot (Bag slot) {
		slot.item_id = 0;
		slot.item_amount = 0;
		slot.equipmentType = Item_Data.Equipment_Type.Null;
		slot.addItemEffect = AddItemEffect.None;
		slot.linkIndex = -1;
		slot.isItem = false;
		slot.typeSkill = TypeSkillHover.Null;
	}

	// Hotkeys holding the bag slot index are emptied.
	private void UnlinkHotKeys (int index) {
		foreach (Bag hotKey in hotKeySlot[0].hotKeyslot) {
			if (hotKey.isItem && hotKey.linkIndex == index) {
				hotKey.linkIndex = -1;
				hotKey.item_id = 0;
				hotKey.item_amount = 0;
			}
		}
	}

	private PlayerStatus HeroStatus () {
		GameObject hero = GameObject.FindWithTag("Player");
		return hero != null ? hero.GetComponent<PlayerStatus>() : null;
	}

	private void SaveSlot (string prefix, string effectPrefix, string index, Bag slot) {
		PlayerPrefs.SetInt(prefix + "_Item_ID" + index, slot.item_id);
		PlayerPrefs.SetInt(prefix + "_Item_Amount" + index, slot.item_amount);
		PlayerPrefs.SetInt(prefix + "_Equip_Type" + index, (int)slot.equipmentType);
		PlayerPrefs.SetInt(prefix + "_Link_Index" + index, slot.linkIndex);
		PlayerPrefs.SetString(prefix + "_Is_Item" + index, slot.isItem ? "True" : "False");
		PlayerPrefs.SetInt(prefix + "_Type_Skill" + index, (int)slot.typeSkill);
		PlayerPrefs.SetInt(effectPrefix + "_Add_Effect" + index, (int)slot.addItemEffect);
	}

	private void LoadSlot (string prefix, string effectPrefix, string index, Bag slot) {
		slot.item_id = PlayerPrefs.GetInt(prefix + "_Item_ID" + index, slot.item_id);
		slot.item_amount = PlayerPrefs.GetInt(prefix + "_Item_Amount" + index, slot.item_amount);
		slot.equipmentType = (Item_Data.Equipment_Type)PlayerPrefs.GetInt(prefix + "_Equip_Type" + index, (int)slot.equipmentType);
		slot.linkIndex = PlayerPrefs.GetInt(prefix + "_Link_Index" + index, slot.linkIndex);
		slot.isItem = PlayerPrefs.GetString(prefix + "_Is_Item" + index, slot.isItem ? "True" : "False") == "True";
		slot.typeSkill = (TypeSkillHover)PlayerPrefs.GetInt(prefix + "_Type_Skill" + index, (int)slot.typeSkill);
		slot.addItemEffect = (AddItemEffect)PlayerPrefs.GetInt(effectPrefix + "_Add_Effect" + index, (int)slot.addItemEffect);
	}
}
