using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Calls a method after a delay in real seconds, through one hidden object that counts the
/// delays down each frame; it runs on while a window has stopped time (timeScale 0).
/// </summary>
public class Invoker : MonoBehaviour {

	private class Pending {
		public Invokable func;
		public float timeLeft;
	}

	private static Invoker instance;
	private List<Pending> pending = new List<Pending>();

	public static void InvokeDelayed (Invokable func, float delaySeconds) {
		if (instance == null) {
			GameObject go = new GameObject("Invoker");
			DontDestroyOnLoad(go);
			instance = go.AddComponent<Invoker>();
		}
		instance.pending.Add(new Pending { func = func, timeLeft = delaySeconds });
	}

	void Update () {
		foreach (Pending p in pending.ToArray()) {
			p.timeLeft -= Time.unscaledDeltaTime;
			if (p.timeLeft <= 0f) {
				pending.Remove(p);
				p.func();
			}
		}
	}
}
