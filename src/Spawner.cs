using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// While enabled, makes a copy of prefab at this position every interval seconds, keeping at most
/// maxCount of them alive. Gated spawners start disabled and are enabled by their checks.
/// </summary>
public class Spawner : MonoBehaviour {

	public GameObject prefab;
	public float interval = 5f;
	public int maxCount = 3;

	private List<GameObject> spawned = new List<GameObject>();
	private float timer;

	void Update () {
		spawned.RemoveAll(g => g == null);
		timer -= Time.deltaTime;
		if (timer > 0f) return;
		timer = interval;
		if (spawned.Count < maxCount) {
			spawned.Add((GameObject)Instantiate(prefab, transform.position, transform.rotation));
		}
	}
}
