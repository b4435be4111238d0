using UnityEngine;

/// <summary>
/// A barracks NPC: the bodyguards it offers for hire.
/// </summary>
public class NpcYouhei : MonoBehaviour {

	// What a pet does besides following: None is an own pet, the others are bodyguards.
	public enum PetTokusei {
		None = 0,
		OYA,
		Taunt,
		Hojo,
		Kaihuku
	}

	// Bodyguard kinds; the value is the index of the prefab in GameSetting.Pet.
	public enum PetId {
		Oya = 0,
		Taunt,
		Hojo,
		Kaihuku
	}

	[System.Serializable]
	public class Youhei {
		public string commentName = string.Empty;
		public string commentNameEng = string.Empty;
		// Fee per monster defeated.
		public int cost;
		public PetId petId;

		public Youhei () {
		}
	}

	// The three offers shown in the hire window.
	public Youhei[] youheiStatus = new Youhei[0];
}
