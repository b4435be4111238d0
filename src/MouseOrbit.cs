using UnityEngine;

/// <summary>
/// On the main camera: circles the Player-tagged hero at yaw x, distance back and height up, and
/// looks at it. x is saved as PlayerPrefs "Hougaku[n]" (the camera's eulerAngles.y).
/// </summary>
public class MouseOrbit : MonoBehaviour {

	// Yaw in degrees: the camera looks along it.
	public float x;
	public float distance = 10f;
	public float height = 6f;

	private GameObject player;

	void LateUpdate () {
		if (player == null) {
			player = GameObject.FindWithTag("Player");
			if (player == null) return;
		}
		Vector3 p = player.transform.position;
		double yaw = x * System.Math.PI / 180.0;
		transform.position = new Vector3(p.x - (float)System.Math.Sin(yaw) * distance, p.y + height, p.z - (float)System.Math.Cos(yaw) * distance);
		transform.LookAt(p);
	}
}
