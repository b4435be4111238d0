using UnityEngine;

/// <summary>
/// Holds the minimap sign materials, one per MinimapSignSetup.MinimapSignType in enum order.
/// </summary>
public class MinimapSign : MonoBehaviour {

	public static MinimapSign Instance;

	public Material[] minimapSignMat = new Material[0];

	void Awake () {
		Instance = this;
	}
}
