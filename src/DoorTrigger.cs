/*
 * Any collider entering this trigger opens doors by clearing closed on child HingeScripts; exiting
 * changes nothing.
 */
using UnityEngine;

public class DoorTrigger : MonoBehaviour 
{
	private void OnTriggerEnter(Collider collider) 
	{
		OpenDoor();
	}

	private void OnTriggerExit(Collider collider) 
	{
	}

	private void OpenDoor(bool open = true) 
	{
		// Includes this object's own HingeScript and, by default, skips inactive children.
		foreach (var component in GetComponentsInChildren<HingeScript>())
		{
			component.closed = !open;
		}
	}
}
