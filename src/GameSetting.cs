using UnityEngine;

/// <summary>
/// Scene-wide settings on the GUI object: hero, pet and accessory prefabs, effect objects and the
/// scene names of the random and war events.
/// </summary>
public class GameSetting : MonoBehaviour {

	public static GameSetting Instance;

	// Hero prefabs by class index (0..9), as saved under pSelect[n].
	public GameObject[] Hero = new GameObject[0];
	// Pet and bodyguard prefabs, indexed by (int)NpcYouhei.PetId.
	public GameObject[] Pet = new GameObject[0];
	public GameObject[] PetAcs = new GameObject[0];

	public GameObject sleepEffect;
	public GameObject healEffect;
	public GameObject rabbitEffect;
	public GameObject rabbitObject;
	public GameObject vampolosEffect;
	public GameObject vampolosObject;
	// The floating damage number (TextDamage on a TextMesh) shown over a creature that is hit.
	public GameObject damageText;

	// Scenes where a random or helper event may start.
	public string[] randomEventTarget = new string[0];
	// Boss scenes added to a war.
	public string[] randomWarBoss = new string[0];
	// Scenes a war can break out in: areas with a world-map tile, where the war is marked.
	public string[] randomWarTarget = new string[0];
	public RandomEventZone[] randomEventZone = new RandomEventZone[0];

	public enum EventTime {
		Anytime,
		Day,
		Night
	}

	[System.Serializable]
	public class RandomEventZone {
		public string zoneName = string.Empty;
		public EventTime eventTime;

		public RandomEventZone () {
		}
	}

	void Awake () {
		Instance = this;
	}
}
