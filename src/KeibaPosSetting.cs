using UnityEngine;

/// <summary>
/// Marks the horse of the race event; Kaketa is set once the player has started the race.
/// </summary>
public class KeibaPosSetting : MonoBehaviour {

	public bool Kaketa;
}
