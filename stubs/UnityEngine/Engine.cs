// The engine loop of this stand-in (Unity's player): the loaded scene's objects, the messages that
// Unity sends to scripts (found by reflection, public or private), Invoke, coroutines, the end of
// frame (Destroy and level loads), and the scene builders that the host registers by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Every Step advances by this fixed amount, so Time.deltaTime is always frameTime times
		/// Time.timeScale, while in Unity the frame time follows the real frame rate and changes
		/// from frame to frame.
		/// </summary>
		public const float frameTime = 1f / 30f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static readonly List<Invocation> invocations = new List<Invocation>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Object> doomed = new List<Object>();
		static readonly List<(string name, bool additive, AsyncOperation op)> levels = new List<(string, bool, AsyncOperation)>();
		static long sequence;

		/// <summary>Where Debug.Log lines, scene loads and script errors go (the console by default).</summary>
		public static Action<string> output = Console.WriteLine;
		public static readonly List<string> errors = new List<string>();
		public static string sceneName = "";
		public static bool quitRequested;
		public static int frameCount;
		/// <summary>The frame at whose end a scene was last loaded.</summary>
		public static int loadedAt = -1;
		/// <summary>Seconds of scaled time since the start.</summary>
		public static float time;

		public static void RegisterScene(string name, Action builder) { scenes[name] = builder; }

		public static bool HasScene(string name) { return scenes.ContainsKey(name); }

		/// <summary>A GameObject kept outside the scene: no messages, no lookup finds it; Instantiate copies it.</summary>
		public static GameObject NewPrefab(string name)
		{
			return new GameObject(name, false) { isPrefab = true };
		}

		/// <summary>Every object of the loaded scenes, active or not, in the order they were made.</summary>
		public static IEnumerable<GameObject> AllObjects() { return objects.Where(g => !g.destroyed).ToArray(); }

		public static void Log(string line) { output(line); }

		internal static void Error(string where, Exception e)
		{
			if (e is TargetInvocationException && e.InnerException != null) { e = e.InnerException; }
			string line = "Error in " + where + ": " + e.GetType().Name + ": " + e.Message + Environment.NewLine + e.StackTrace;
			errors.Add(line);
			output(line);
		}

		internal static void Error(string line)
		{
			errors.Add(line);
			output("Error: " + line);
		}

		/// <summary>Empties the world: objects, pending calls, time, input, and PlayerPrefs read again from its file.</summary>
		public static void Reset()
		{
			foreach (GameObject g in objects) { g.destroyed = true; }
			objects.Clear();
			invocations.Clear();
			routines.Clear();
			doomed.Clear();
			levels.Clear();
			errors.Clear();
			sceneName = "";
			quitRequested = false;
			frameCount = 0;
			loadedAt = -1;
			time = 0;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			Input.Clear();
			Physics.Reset();
			PlayerPrefs.Reload();
		}

		internal static void Register(GameObject g)
		{
			g.inScene = true;
			objects.Add(g);
		}

		// ---------- messages ----------

		internal static void Wake(Component c)
		{
			c.awoken = true;
			if (c is MonoBehaviour b) {
				Send(b, "Awake");
				if (b.enabled && !b.destroyed) { Send(b, "OnEnable"); }
			}
		}

		static MethodInfo Find(Type type, string name, int arguments)
		{
			if (methods.TryGetValue((type, name, arguments), out MethodInfo found)) { return found; }
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == arguments);
			}
			methods[(type, name, arguments)] = found;
			return found;
		}

		/// <summary>Calls the script's method of that name, if it has one; an IEnumerator it returns runs as a coroutine.</summary>
		internal static bool Send(Behaviour target, string message, params object[] args)
		{
			if (!(target is MonoBehaviour b) || b.destroyed) { return false; }
			MethodInfo m = Find(b.GetType(), message, args.Length);
			if (m == null) { return false; }
			try {
				object result = m.Invoke(b, args);
				if (result is IEnumerator routine) { StartCoroutine(b, routine); }
			} catch (Exception e) {
				Error(b.GetType().Name + "." + message, e);
			}
			return true;
		}

		/// <summary>The components of type T on the scene's active objects, as they are now.</summary>
		internal static T[] Active<T>()
		{
			return objects.Where(g => !g.destroyed && g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			return Active<MonoBehaviour>().Where(b => b.awoken).ToArray();
		}

		static bool Running(MonoBehaviour b) { return !b.destroyed && !b.gameObject.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

		// ---------- Invoke ----------

		class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public float due;
			public long order;
		}

		internal static void Invoke(MonoBehaviour target, string method, float delay)
		{
			invocations.Add(new Invocation { target = target, method = method, due = time + delay, order = ++sequence });
		}

		internal static void CancelInvoke(MonoBehaviour target, string method)
		{
			invocations.RemoveAll(i => i.target == (object)target && i.method == method);
		}

		static void RunInvocations()
		{
			foreach (Invocation i in invocations.Where(i => i.due <= time + 1e-6f).OrderBy(i => i.due).ThenBy(i => i.order).ToArray()) {
				if (!invocations.Remove(i) || i.target.destroyed || i.target.gameObject.destroyed) { continue; }
				if (!Send(i.target, i.method)) {
					Error("Trying to Invoke method: " + i.target.GetType().Name + "." + i.method + " couldn't be called.");
				}
			}
		}

		// ---------- coroutines ----------

		class Routine
		{
			public MonoBehaviour owner;
			public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
			public object waiting;
			public float resumeAt;
			public int frame;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner };
			r.stack.Push(body);
			routines.Add(r);
			Advance(r);
		}

		internal static void StopCoroutines(GameObject g)
		{
			routines.RemoveAll(r => r.owner.gameObject == (object)g);
		}

		static void Advance(Routine r)
		{
			r.frame = frameCount;
			try {
				while (r.stack.Count > 0) {
					IEnumerator top = r.stack.Peek();
					if (!top.MoveNext()) { r.stack.Pop(); continue; }
					if (top.Current is IEnumerator inner) { r.stack.Push(inner); continue; }
					r.waiting = top.Current;
					if (r.waiting is WaitForSeconds w) { r.resumeAt = time + w.seconds; }
					return;
				}
			} catch (Exception e) {
				Error(r.owner.GetType().Name + " coroutine", e);
			}
			routines.Remove(r);
		}

		static bool Ready(Routine r)
		{
			if (r.frame == frameCount) { return false; }
			if (r.waiting is WaitForSeconds) { return time + 1e-6f >= r.resumeAt; }
			if (r.waiting is AsyncOperation op) { return op.isDone; }
			return true;
		}

		static void RunRoutines()
		{
			foreach (Routine r in routines.ToArray()) {
				if (r.owner.destroyed || r.owner.gameObject.destroyed) { routines.Remove(r); continue; }
				if (routines.Contains(r) && Ready(r)) { Advance(r); }
			}
		}

		// ---------- the frame ----------

		/// <summary>One frame of frameTime seconds, scaled by Time.timeScale.</summary>
		public static void Step()
		{
			frameCount++;
			Time.deltaTime = frameTime * Time.timeScale;
			time += Time.deltaTime;
			foreach (MonoBehaviour b in Live()) {
				if (!b.started && Running(b)) {
					b.started = true;
					Send(b, "Start");
				}
			}
			Physics.Step();
			foreach (MonoBehaviour b in Live()) {
				if (b.started && Running(b)) { Send(b, "Update"); }
			}
			RunInvocations();
			RunRoutines();
			foreach (Animation a in Active<Animation>()) {
				if (a.enabled) { a.Advance(Time.deltaTime); }
			}
			foreach (MonoBehaviour b in Live()) {
				if (b.started && Running(b)) { Send(b, "LateUpdate"); }
			}
			GUI.BeginFrame();
			foreach (MonoBehaviour b in Live()) {
				// OnGUI is sent once per frame here, while Unity calls it at least twice a frame
				// (a layout pass and a repaint pass) and once more for each input event.
				if (b.started && Running(b)) { Send(b, "OnGUI"); }
			}
			EndOfFrame();
			Input.EndFrame();
		}

		/// <summary>Runs frames for that many seconds of unscaled frame time.</summary>
		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / frameTime);
			for (int i = 0; i < frames && !quitRequested; i++) { Step(); }
		}

		internal static void Destroy(Object obj)
		{
			if (!doomed.Contains(obj)) { doomed.Add(obj); }
		}

		static void EndOfFrame()
		{
			while (doomed.Count > 0) {
				Object obj = doomed[0];
				doomed.RemoveAt(0);
				DestroyNow(obj);
			}
			foreach (var level in levels.ToArray()) {
				if (level.op != null && !level.op.allowSceneActivation) { continue; }
				levels.Remove(level);
				LoadNow(level.name, level.additive);
				loadedAt = frameCount;
				if (level.op != null) { level.op.Complete(); }
			}
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) { return; }
			if (obj is GameObject g) {
				foreach (GameObject part in g.SelfAndDescendants().Reverse().ToArray()) {
					foreach (Component c in part.components.ToArray()) { DestroyNow(c); }
					part.destroyed = true;
					objects.Remove(part);
				}
				g.transform.SetParentLocal(null);
				return;
			}
			if (obj is Component comp) {
				if (comp is Behaviour b && comp.awoken) {
					if (b.enabled && comp.gameObject.activeInHierarchy) { Send(b, "OnDisable"); }
					Send(b, "OnDestroy");
				}
				if (comp is Transform) { comp.destroyed = true; return; }
				comp.gameObject.components.Remove(comp);
			}
			obj.destroyed = true;
		}

		// ---------- levels ----------

		static bool Known(string name)
		{
			if (name != null && scenes.ContainsKey(name)) { return true; }
			Error("Level '" + name + "' couldn't be loaded because the host has no scene of that name.");
			return false;
		}

		internal static void RequestLevel(string name, bool additive)
		{
			if (Known(name)) { levels.Add((name, additive, null)); }
		}

		internal static AsyncOperation RequestLevelAsync(string name)
		{
			var op = new AsyncOperation();
			if (Known(name)) { levels.Add((name, false, op)); }
			return op;
		}

		/// <summary>Loads a scene at once, as the editor opens one: all but the objects kept on load go.</summary>
		public static void LoadNow(string name, bool additive = false)
		{
			if (!Known(name)) { return; }
			if (!additive) {
				foreach (GameObject g in objects.Where(g => g.transform.parent == null && !g.transform.root.gameObject.keptOnLoad).ToArray()) {
					DestroyNow(g);
				}
				sceneName = name;
			}
			Log("[scene " + name + (additive ? " added]" : " loaded]"));
			try {
				scenes[name]();
			} catch (Exception e) {
				Error("the scene builder of " + name, e);
			}
		}
	}
}
