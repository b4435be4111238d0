// Stand-in for iGUI's root: in place of the layout the iGUI editor saves in the scene, the layout
// is made from the screen's code component on the same object. Each public field of an element
// type gets an element of that type (a child object named after the field), and each public
// handler NAME_Click / NAME_ClickDown / NAME_ClickUp / NAME_Enable / NAME_Disable with one
// element parameter is bound to the element NAME (made of the parameter's type when no field
// holds it). Elements with an Enable or Disable handler (windows that code opens) start disabled.
// Which element sits in which window is the host's layout data (element.container).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

namespace iGUI
{
	public class iGUIRoot : iGUIContainer
	{
		static readonly string[] kinds = { "ClickDown", "ClickUp", "Click", "Enable", "Disable" };

		void Awake()
		{
			foreach (MonoBehaviour code in gameObject.GetComponents<MonoBehaviour>().Where(c => !(c is iGUIElement)).ToArray()) {
				initItems(() => Layout(code));
			}
		}

		void Layout(MonoBehaviour code)
		{
			var made = new Dictionary<string, iGUIElement>();
			foreach (FieldInfo f in code.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
				if (!typeof(iGUIElement).IsAssignableFrom(f.FieldType)) { continue; }
				if (f.FieldType.IsInstanceOfType(this)) { f.SetValue(code, this); continue; }
				iGUIElement e = Make(f.Name, f.FieldType);
				made[f.Name] = e;
				f.SetValue(code, e);
			}
			foreach (MethodInfo m in code.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)) {
				ParameterInfo[] p = m.GetParameters();
				string kind = kinds.FirstOrDefault(k => m.Name.EndsWith("_" + k, StringComparison.Ordinal));
				if (kind == null || p.Length != 1 || !typeof(iGUIElement).IsAssignableFrom(p[0].ParameterType)) { continue; }
				string name = m.Name.Substring(0, m.Name.Length - kind.Length - 1);
				if (!made.TryGetValue(name, out iGUIElement e)) { made[name] = e = Make(name, p[0].ParameterType); }
				if (p[0].ParameterType.IsInstanceOfType(e)) { e.handlers.Add((kind, code, m)); }
			}
			foreach (iGUIElement e in made.Values) {
				if (e.handlers.Any(h => h.kind == "Enable" || h.kind == "Disable")) { e.enabled = false; }
				e.onCreate();
				if (e is iGUIContainer c) { c.initItems(() => { }); }
			}
		}

		iGUIElement Make(string name, Type type)
		{
			var child = new GameObject(name);
			child.transform.parent = transform;
			var e = (iGUIElement)child.AddComponent(type);
			items.Add(e);
			return e;
		}

		void OnGUI() { draw(); }

		/// <summary>The elements of every loaded root, in layout order.</summary>
		public static IEnumerable<iGUIElement> Elements()
		{
			return Engine.AllObjects().Select(g => g.GetComponent<iGUIRoot>()).Where(r => r != null).SelectMany(r => r.items).Where(e => e).ToArray();
		}

		/// <summary>The text dump: one line for each shown element whose name begins with the prefix.</summary>
		public static string Show(string prefix)
		{
			var b = new StringBuilder();
			foreach (iGUIElement e in Elements()) {
				if (!e.shown || !e.name.StartsWith(prefix ?? "", StringComparison.Ordinal)) { continue; }
				b.Append(e.name).Append(" [").Append(e.GetType().Name).Append(']');
				if (!string.IsNullOrEmpty(e.label.text)) { b.Append(" \"").Append(e.label.text.Replace("\n", "\\n")).Append('"'); }
				if (e is iGUIImage image && image.image != null) { b.Append(" image=").Append(image.image.name); }
				b.Append(" opacity=").Append(e.opacity.ToString("0.##", CultureInfo.InvariantCulture)).Append('\n');
			}
			return b.ToString();
		}
	}
}
