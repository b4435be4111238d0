// Stand-in for UnityEngine.Object and the inspector attributes: names, instance ids, the
// "destroyed is null" rule, Destroy, DontDestroyOnLoad and Instantiate (a copy of the object,
// its children and the fields Unity would serialize).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int nextId;
		[NonSerialized] readonly int instanceId = ++nextId;
		[NonSerialized] internal bool destroyed;
		[NonSerialized] string objectName = "";

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		public int GetInstanceID() { return instanceId; }

		public static implicit operator bool(Object exists) { return !IsNull(exists); }

		static bool IsNull(Object o) { return o is null || o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) { return IsNull(a) && IsNull(b); }
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }
		public override int GetHashCode() { return instanceId; }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		// Takes effect at the end of the frame, as in Unity.
		public static void Destroy(Object obj)
		{
			if (!IsNull(obj)) { Engine.Destroy(obj); }
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) { go.transform.root.gameObject.keptOnLoad = true; }
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null) { throw new ArgumentException("The Object you want to instantiate is null."); }
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CopyHierarchy(source, null, map);
			copy.name = source.name + "(Clone)";
			foreach (var pair in map) {
				if (pair.Key is Component from) { CopyFields(from, pair.Value, from.GetType(), map); }
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (GameObject made in copy.SelfAndDescendants()) { Engine.Register(made); }
			foreach (GameObject made in copy.SelfAndDescendants()) { made.Wake(); }
			return original is Component c ? (Object)map[c] : copy;
		}

		static GameObject CopyHierarchy(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			var go = new GameObject(source.name, false);
			map[source] = go;
			go.tag = source.tag;
			go.layer = source.layer;
			go.activeSelfValue = source.activeSelf;
			map[source.transform] = go.transform;
			foreach (Component c in source.components) {
				if (c is Transform) { continue; }
				var made = (Component)Activator.CreateInstance(c.GetType(), true);
				go.Attach(made);
				map[c] = made;
			}
			if (parent != null) { go.transform.SetParentLocal(parent); }
			foreach (Transform child in source.transform.children) { CopyHierarchy(child.gameObject, go.transform, map); }
			return go;
		}

		// Unity copies what it serializes: public and [SerializeField] fields of the game's classes,
		// the engine's own state, arrays, lists and [Serializable] classes; references into the
		// copied hierarchy point at the copies.
		static void CopyFields(object from, object to, Type type, Dictionary<object, object> map)
		{
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType) {
				bool engineType = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (f.IsNotSerialized || f.IsInitOnly) { continue; }
					if (!engineType && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) { continue; }
					object value = f.GetValue(from);
					if (!engineType && !Serialized(value)) { continue; }
					f.SetValue(to, CopyValue(value, map, engineType));
				}
			}
		}

		// What Unity would not serialize keeps the value the copy's constructor gave it.
		static bool Serialized(object value)
		{
			if (value == null || value is string || value is Object || value is Array || value.GetType().IsValueType) { return true; }
			Type type = value.GetType();
			return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) || type.IsSerializable && !(value is Delegate);
		}

		static object CopyValue(object value, Dictionary<object, object> map, bool engineType)
		{
			if (value == null || value is string || value.GetType().IsValueType) { return value; }
			if (value is Object o) { return map.TryGetValue(o, out object mapped) ? mapped : o; }
			if (value is Array array) {
				var made = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++) { made.SetValue(CopyValue(array.GetValue(i), map, engineType), i); }
				return made;
			}
			Type type = value.GetType();
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) {
				var list = (IList)Activator.CreateInstance(type);
				foreach (object item in (IList)value) { list.Add(CopyValue(item, map, engineType)); }
				return list;
			}
			if (type.IsSerializable && !(value is Delegate)) {
				object made = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes) != null
					? Activator.CreateInstance(type, true) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
				CopyFields(value, made, type, map);
				return made;
			}
			return engineType ? value : null;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	public class ExecuteInEditMode : Attribute { }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// Only one type is kept here, and GameObject.AddComponent reads only m_Type0, while
		/// Unity's attribute also has m_Type1 and m_Type2 and constructors that take two or three
		/// types.
		/// </summary>
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}
}
