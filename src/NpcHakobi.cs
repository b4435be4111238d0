using UnityEngine;

/// <summary>
/// A transport NPC: its fare and where it takes the player (a zone or a URL), and what replaces it
/// when the offer is taken or refused. Also used as a plain data holder by the HUD.
/// </summary>
public class NpcHakobi : MonoBehaviour {

	// Fare; 0 or less is free.
	public int unchin;
	public string zoneName = string.Empty;
	public string zoneNameEng = string.Empty;
	// Scene to go to; empty for none.
	public string zoneId = string.Empty;
	// Page to open instead of a zone; empty for none.
	public string URL = string.Empty;
	public GameObject yesDepopMeAndPop;
	public GameObject noDepopMeAndPop;

	public NpcHakobi () {
	}
}
