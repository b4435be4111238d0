// Stand-in for UnityEngine.GameObject: components, tag, layer, active state, and the lookups by
// name and tag over the loaded scene (active objects only, as in Unity). Prefabs are kept out of
// the scene: they get no messages and no lookup finds them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		[NonSerialized] internal readonly List<Component> components = new List<Component>();
		[NonSerialized] internal bool activeSelfValue = true;
		[NonSerialized] internal bool keptOnLoad;
		[NonSerialized] internal bool isPrefab;
		[NonSerialized] internal bool inScene;
		[NonSerialized] Transform transformValue;

		public string tag { get; set; } = "Untagged";
		public int layer { get; set; }

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transformValue = new Transform();
			Attach(transformValue);
			if (inScene) { Engine.Register(this); }
		}

		public Transform transform { get { return transformValue; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfValue; } }
		public bool activeInHierarchy
		{
			get { return activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal void Attach(Component c)
		{
			c.owner = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true)) {
				if (GetComponent(need.m_Type0) == null) { AddComponent(need.m_Type0); }
			}
			var c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			if (!isPrefab && !destroyed && inScene && activeInHierarchy) { Engine.Wake(c); }
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		public T GetComponentInChildren<T>()
		{
			return SelfAndDescendants().Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return SelfAndDescendants().Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();
		}

		public T GetComponentInParent<T>()
		{
			// This walks up through every parent whether it is active or not, while Unity's
			// GetComponentInParent without includeInactive skips components on inactive objects.
			for (Transform t = transform; t != null; t = t.parent) {
				T found = t.gameObject.GetComponent<T>();
				if (found != null) { return found; }
			}
			return default(T);
		}

		internal IEnumerable<GameObject> SelfAndDescendants()
		{
			yield return this;
			foreach (Transform child in transform.children.ToArray()) {
				foreach (GameObject g in child.gameObject.SelfAndDescendants()) { yield return g; }
			}
		}

		public void SetActive(bool value)
		{
			if (value == activeSelfValue) { return; }
			bool was = activeInHierarchy;
			activeSelfValue = value;
			if (isPrefab || was == activeInHierarchy) { return; }
			foreach (GameObject g in SelfAndDescendants().ToArray()) {
				if (value && g.activeInHierarchy) { g.Wake(); } else if (!value) { g.Sleep(); }
			}
		}

		// Awake on the first activation, then OnEnable, as a scene object comes to life.
		internal void Wake()
		{
			if (isPrefab || destroyed || !activeInHierarchy) { return; }
			foreach (Component c in components.ToArray()) {
				if (!c.awoken) { Engine.Wake(c); } else if (c is Behaviour b && b.enabled) { Engine.Send(b, "OnEnable"); }
			}
		}

		void Sleep()
		{
			foreach (Component c in components.ToArray()) {
				if (c is Behaviour b && b.enabled) { Engine.Send(b, "OnDisable"); }
			}
			Engine.StopCoroutines(this);
		}

		public static GameObject Find(string name)
		{
			// The name must match exactly here, while Unity's GameObject.Find also takes a path
			// such as "Parent/Child" and follows it down the hierarchy.
			return Engine.objects.FirstOrDefault(g => !g.destroyed && g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindWithTag(string tag)
		{
			// An undefined tag simply finds nothing here, while Unity throws when the tag is not
			// defined in its tag manager.
			return Engine.objects.FirstOrDefault(g => !g.destroyed && g.tag == tag && g.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.Where(g => !g.destroyed && g.tag == tag && g.activeInHierarchy).ToArray();
		}
	}
}
