using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The ids of the items this shop NPC sells.
/// </summary>
public class NpcShop : MonoBehaviour {

	public List<int> itemID = new List<int>();
}
