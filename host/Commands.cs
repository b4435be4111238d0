// The host's commands, one a line, as a player's actions and a tester's looks map to them.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using iGUI;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Each command that acts steps the engine at least one frame before returning, so the next
	/// command sees its effect; the show-type commands (show, prefs, get) only log and step only
	/// when a scene load is still pending.
	/// </summary>
	public static class Commands
	{
		/// <summary>
		/// Printed after any unknown verb as the list of what Run accepts.
		/// </summary>
		public const string help = "wait S | click NAME | down NAME | up NAME | key KEY | go NAME | tap NAME | load SCENE | show [PREFIX] | prefs [PREFIX] | get NAME.Component.field | quit";

		/// <summary>Runs one command; what it shows goes to Engine.output.</summary>
		public static void Run(string line)
		{
			// For "click   Start " the trims leave verb "click" and arg "Start"; blank lines and
			// lines starting with # return before anything is logged.
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#", StringComparison.Ordinal)) { return; }
			int space = line.IndexOf(' ');
			string verb = space < 0 ? line : line.Substring(0, space);
			string arg = space < 0 ? "" : line.Substring(space + 1).Trim();
			Engine.Log("> " + line);
			switch (verb) {
				case "wait":
					// Invariant culture makes "0.5" read as half a second under any locale; text
					// that is not a number throws out of Run.
					Engine.Run(float.Parse(arg, CultureInfo.InvariantCulture));
					break;
				case "click": Touch(arg, "Click"); break;
				case "down": Touch(arg, "ClickDown"); break;
				case "up": Touch(arg, "ClickUp"); break;
				case "key":
					// Held for one frame, released in the next (GetKeyUp).
					Input.Press((KeyCode)Enum.Parse(typeof(KeyCode), arg));
					Engine.Step();
					Engine.Step();
					break;
				case "go": Go(arg); break;
				case "tap": Tap(arg); break;
				case "load":
					Engine.LoadNow(arg);
					Engine.Step();
					break;
				// The tree text ends in a newline, which is trimmed so the log gets no empty line.
				case "show": Engine.Log(iGUIRoot.Show(arg).TrimEnd('\n')); break;
				case "prefs":
					// An empty prefix matches every key, so a bare "prefs" lists all of them.
					foreach (var p in PlayerPrefs.All().Where(p => p.Key.StartsWith(arg, StringComparison.Ordinal))) {
						Engine.Log(p.Key + " = " + Text(p.Value));
					}
					break;
				case "get": Engine.Log(arg + " = " + Get(arg)); break;
				case "quit": Engine.quitRequested = true; break;
				// Returns here so that an unknown verb never steps a frame.
				default: Engine.Log("unknown command: " + verb + " (" + help + ")"); return;
			}
			// A scene loaded at the end of the last frame is seen after its first frame, as on a screen.
			if (Engine.loadedAt == Engine.frameCount) { Engine.Step(); }
		}

		/// <summary>
		/// Among objects sharing the name, one active in the hierarchy wins, else the first
		/// inactive one; null when none has the name.
		/// </summary>
		static GameObject Named(string name)
		{
			var all = Engine.AllObjects().Where(g => g.name == name).ToArray();
			return all.FirstOrDefault(g => g.activeInHierarchy) ?? all.FirstOrDefault();
		}

		/// <summary>
		/// A shown element is preferred over hidden ones of the same name; when click refuses, a
		/// frame is still stepped.
		/// </summary>
		static void Touch(string name, string kind)
		{
			var found = iGUIRoot.Elements().Where(e => e.name == name).ToArray();
			if (found.Length == 0) { Engine.Log("no element " + name); return; }
			iGUIElement e = found.FirstOrDefault(x => x.shown) ?? found[0];
			if (!e.click(kind)) { Engine.Log("refused: " + name + " is not shown"); }
			Engine.Step();
		}

		static void Go(string name)
		{
			// Moves the object tagged Player onto the target's position; if either is missing,
			// only a message is logged and no frame passes.
			GameObject target = Named(name), player = GameObject.FindWithTag("Player");
			if (target == null) { Engine.Log("no object " + name); return; }
			if (player == null) { Engine.Log("no player here"); return; }
			player.transform.position = target.transform.position;
			Engine.Step();
		}

		// A touch on a 3D object: the hero takes it as its target.
		static void Tap(string name)
		{
			GameObject target = Named(name), player = GameObject.FindWithTag("Player");
			Component hero = player == null ? null : player.GetComponent("HeroController");
			// Reads a public field named target through reflection; the null-conditional lets a
			// missing player or component end as a null field and a message.
			FieldInfo field = hero?.GetType().GetField("target");
			if (target == null) { Engine.Log("no object " + name); return; }
			if (field == null) { Engine.Log("no hero here to target " + name); return; }
			field.SetValue(hero, target);
			Engine.Step();
		}

		/// <summary>
		/// NAME.Component.field[.member...]: the value of a field or property of a component (a number
		/// picks a list's entry); or an engine setting such as Time.timeScale.
		/// </summary>
		public static string Get(string path)
		{
			string[] part = path.Split('.');
			// For "Time.timeScale" this finds UnityEngine.Time and reads its public static
			// property; only two-part paths are tried this way.
			Type engine = typeof(Time).Assembly.GetType("UnityEngine." + part[0]);
			if (engine != null && part.Length == 2) {
				PropertyInfo p = engine.GetProperty(part[1], BindingFlags.Static | BindingFlags.Public);
				if (p != null) { return Text(p.GetValue(null)); }
			}
			// Object names may contain dots, so each prefix is tried as the name: for
			// "A.B.Collider.radius" it tries object "A" with component "B", then "A.B" with
			// "Collider". The first prefix that yields a component wins, and at least one part is
			// always left as a member.
			for (int i = 1; i < part.Length - 1; i++) {
				GameObject g = Named(string.Join(".", part.Take(i)));
				Component c = g?.GetComponent(part[i]);
				if (c == null) { continue; }
				object value = c;
				foreach (string member in part.Skip(i + 1)) {
					// A null part way down the chain reads "null" instead of throwing.
					if (value == null) { return "null"; }
					value = Member(value, member);
				}
				return Text(value);
			}
			return "no such object, component or field";
		}

		static object Member(object on, string name)
		{
			// A numeric name indexes a list, and an index out of range throws.
			if (on is IList list && int.TryParse(name, out int index)) { return list[index]; }
			const BindingFlags any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;
			// Each base type is searched in turn, because GetField on a derived type does not
			// return private fields of its bases; at each level a field wins over a property.
			for (Type t = on.GetType(); t != null; t = t.BaseType) {
				FieldInfo f = t.GetField(name, any);
				if (f != null) { return f.GetValue(on); }
				PropertyInfo p = t.GetProperty(name, any);
				if (p != null && p.GetIndexParameters().Length == 0) { return p.GetValue(on); }
			}
			// This exception is not caught in Get, so it leaves Run too.
			throw new MissingMemberException(on.GetType().Name, name);
		}

		static string Text(object value)
		{
			if (value == null) { return "null"; }
			// At most four decimals: 0.5f gives "0.5", 1/3f gives "0.3333".
			if (value is float f) { return f.ToString("0.####", CultureInfo.InvariantCulture); }
			if (value is string s) { return "\"" + s + "\""; }
			// Lists are written recursively, so nested lists and their strings are bracketed and
			// quoted.
			if (value is IEnumerable list && !(value is string)) { return "[" + string.Join(", ", list.Cast<object>().Select(Text)) + "]"; }
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}
	}
}
