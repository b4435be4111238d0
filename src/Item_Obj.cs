using UnityEngine;

/// <summary>
/// An item lying in the world (on a pickup object with a trigger collider and a light), and also a
/// plain holder of an item's id, amount, type and effect. The hero picks it up by walking onto it.
/// </summary>
public class Item_Obj : MonoBehaviour {

	public int item_id;
	public int item_amount;
	public Item_Data.Equipment_Type equipmentType;
	public GUI_Menu.AddItemEffect addItemEffect;

	// Seconds after it appears before it can be picked up, so a dropped item is not taken back at once.
	public float pickupWait = 1f;

	private float waitTimer;

	public Item_Obj () {
	}

	void Awake () {
		waitTimer = pickupWait;
	}

	void Update () {
		if (waitTimer > 0f) {
			waitTimer -= Time.deltaTime;
		}
	}

	// Fills the type and effect from the item table, and lights the object in the item's colour.
	public void SetItem () {
		Item_Data.Item item = Item_Data.instance.Get_Item(item_id);
		equipmentType = item.equipment_Type;
		addItemEffect = item.addItemEffect;
		if (item_amount < 1) {
			item_amount = 1;
		}
		Light itemLight = GetComponent<Light>();
		if (itemLight != null) {
			itemLight.color = getColor(item_id);
			itemLight.intensity = itemLight.color == Color.white ? 0.4f : 2.5f;
			itemLight.enabled = true;
		}
	}

	// Quest items glow yellow, equipment cyan, anything else white.
	public Color getColor (int itemId) {
		Item_Data.Item item = Item_Data.instance.Get_Item(itemId);
		if (item == null) {
			return Color.white;
		}
		if (item.questItem) {
			return Color.yellow;
		}
		if (item.equipment_Type != Item_Data.Equipment_Type.Null) {
			return Color.cyan;
		}
		return Color.white;
	}

	public static bool isQuestItem (int itemId) {
		Item_Data.Item item = Item_Data.instance.Get_Item(itemId);
		return item != null && item.questItem;
	}

	void OnTriggerEnter (Collider other) {
		if (waitTimer > 0f || other.tag != "Player") {
			return;
		}
		GameObject gui = GameObject.FindWithTag("GUI");
		if (gui == null) {
			return;
		}
		if (gui.GetComponent<GUI_Menu>().Pickup_Item(this)) {
			Destroy(gameObject);
		}
	}
}
