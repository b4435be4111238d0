// Inspector data that Unity would keep in the scenes: blank pictures named after their field, and
// tables read from the tab-separated files of src/Data.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

namespace Host
{
	public static class Inspector
	{
		/// <summary>Each empty texture field (or array of them) of the component gets blank textures named after it.</summary>
		public static void Pictures(object component)
		{
			foreach (FieldInfo f in component.GetType().GetFields()) {
				if (f.FieldType == typeof(Texture2D) && f.GetValue(component) == null) {
					f.SetValue(component, new Texture2D(1, 1) { name = f.Name });
				} else if (f.GetValue(component) is Texture2D[] list) {
					for (int i = 0; i < list.Length; i++) { list[i] = list[i] ?? new Texture2D(1, 1) { name = f.Name + "[" + i + "]" }; }
				}
			}
		}

		/// <summary>The path of a data file shipped beside the program (src/Data/NAME).</summary>
		public static string DataFile(string name)
		{
			return Path.Combine(AppContext.BaseDirectory, "Data", name);
		}

		/// <summary>Rows of a tab-separated file whose first line names the fields of T.</summary>
		public static List<T> Table<T>(string path) where T : new()
		{
			var rows = new List<T>();
			string[] lines = File.ReadAllLines(path);
			string[] names = lines[0].Split('\t');
			for (int n = 1; n < lines.Length; n++) {
				if (lines[n].Trim().Length == 0) { continue; }
				string[] cells = lines[n].Split('\t');
				var row = new T();
				for (int i = 0; i < names.Length && i < cells.Length; i++) {
					FieldInfo f = typeof(T).GetField(names[i]);
					if (f == null) { throw new InvalidDataException(path + ": no field " + names[i]); }
					f.SetValue(row, Value(f.FieldType, cells[i]));
				}
				rows.Add(row);
			}
			return rows;
		}

		static object Value(Type type, string text)
		{
			if (type == typeof(string)) { return text; }
			if (type.IsEnum) { return Enum.Parse(type, text); }
			if (type == typeof(bool)) { return bool.Parse(text); }
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) {
				var list = (System.Collections.IList)Activator.CreateInstance(type);
				foreach (string part in text.Split(',', StringSplitOptions.RemoveEmptyEntries)) { list.Add(Value(type.GetGenericArguments()[0], part.Trim())); }
				return list;
			}
			return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		}
	}
}
