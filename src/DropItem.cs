using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// What an NPC, creature or chest drops, and its quest marker. UseDropItem throws each listed item
/// on the ground around the object with its chance; MakeQuestSign / RemoveQuestSign show and hide
/// the marker above it.
/// </summary>
public class DropItem : MonoBehaviour {

	[System.Serializable]
	public class Drop {
		public int item_id;
		public int item_amount = 1;
		// Percent, 0..100.
		public float chance = 100f;

		public Drop () {
		}
	}

	public List<Drop> dropItems = new List<Drop>();
	// Prefab with an Item_Obj: one copy per item dropped.
	public GameObject item_Obj_Pref;
	// Prefab of the quest marker; without one a bare marker object is made.
	public GameObject questSignPref;
	public float questSignHeight = 2.5f;

	// The marker while it shows, else null.
	[HideInInspector]
	public GameObject QuestSignObj;

	public void UseDropItem () {
		for (int i = 0; i < dropItems.Count; i++) {
			if (Random.Range(0f, 100f) >= dropItems[i].chance) continue;
			Vector3 position = transform.position + new Vector3(Random.Range(-1f, 1f), 1f, Random.Range(-1f, 1f));
			GameObject clone = (GameObject)Instantiate(item_Obj_Pref, position, Quaternion.identity);
			Item_Obj itemObj = clone.GetComponent<Item_Obj>();
			itemObj.item_id = dropItems[i].item_id;
			itemObj.item_amount = dropItems[i].item_amount;
			itemObj.SetItem();
		}
	}

	public void MakeQuestSign () {
		if (QuestSignObj != null) return;
		Vector3 position = transform.position + Vector3.up * questSignHeight;
		if (questSignPref != null) {
			QuestSignObj = (GameObject)Instantiate(questSignPref, position, Quaternion.identity);
		} else {
			QuestSignObj = new GameObject("Quest Sign");
			QuestSignObj.transform.position = position;
		}
		QuestSignObj.transform.parent = transform;
	}

	public void RemoveQuestSign () {
		if (QuestSignObj != null) {
			Destroy(QuestSignObj);
		}
		QuestSignObj = null;
	}
}
