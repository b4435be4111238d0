using UnityEngine;

/// <summary>
/// The hero's animation side. It holds the disguise (a creature copy made by the HUD's vampolos
/// item) that stands in for the hero's body, and keeps it on the hero.
/// </summary>
public class AnimationManager : MonoBehaviour {

	// The disguise, or null.
	[HideInInspector]public GameObject zombie;

	void LateUpdate () {
		if (zombie != null) {
			zombie.transform.position = transform.position;
			zombie.transform.rotation = transform.rotation;
		}
	}
}
