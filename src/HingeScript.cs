using UnityEngine;

/// <summary>
/// A door on a hinge: while closed is false it swings open about its y axis, and back when closed
/// is set again.
/// </summary>
public class HingeScript : MonoBehaviour {

	public bool closed = true;
	// Degrees the door turns when open.
	public float openAngle = 90f;
	// Degrees per second.
	public float speed = 90f;

	private Quaternion closedRotation;
	private float angle;

	void Start () {
		closedRotation = transform.rotation;
	}

	void Update () {
		float goal = closed ? 0f : openAngle;
		float step = speed * Time.deltaTime;
		if (System.Math.Abs(goal - angle) <= step) {
			angle = goal;
		} else {
			angle += goal > angle ? step : -step;
		}
		transform.rotation = closedRotation * Quaternion.Euler(0, angle, 0);
	}
}
