// Stand-in for UnityEngine.PlayerPrefs: the keys live in a text file (path from the environment
// variable PLAYERPREFS_FILE, else playerprefs.txt in the user's data folder). Every change is
// appended to the file at once; the file is read back, and compacted, when the prefs are loaded.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public class PlayerPrefs
	{
		static Dictionary<string, object> values;
		static string path;

		static Dictionary<string, object> Values
		{
			get
			{
				if (values == null) { Reload(); }
				return values;
			}
		}

		public static string FilePath
		{
			get
			{
				string set = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
				if (!string.IsNullOrEmpty(set)) { return set; }
				return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "GameHost", "playerprefs.txt");
			}
		}

		internal static void Reload()
		{
			values = new Dictionary<string, object>();
			path = FilePath;
			if (File.Exists(path)) {
				foreach (string line in File.ReadAllLines(path, Encoding.UTF8)) {
					string[] part = line.Split('\t');
					if (part.Length < 2) { continue; }
					string key = Unescape(part[1]);
					if (part[0] == "D") { values.Remove(key); continue; }
					if (part.Length < 3) { continue; }
					string text = Unescape(part[2]);
					if (part[0] == "I") { values[key] = int.Parse(text, CultureInfo.InvariantCulture); }
					else if (part[0] == "F") { values[key] = float.Parse(text, CultureInfo.InvariantCulture); }
					else if (part[0] == "S") { values[key] = text; }
				}
			}
			string folder = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path));
			Directory.CreateDirectory(folder);
			File.WriteAllLines(path, values.Select(p => Line(p.Key, p.Value)), new UTF8Encoding(false));
		}

		static string Line(string key, object value)
		{
			string kind = value is int ? "I" : value is float ? "F" : value is string ? "S" : "D";
			string text = value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture);
			return kind + "\t" + Escape(key) + (value == null ? "" : "\t" + Escape(text));
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

		static string Unescape(string s)
		{
			var b = new StringBuilder();
			for (int i = 0; i < s.Length; i++) {
				if (s[i] == '\\' && i + 1 < s.Length) {
					char c = s[++i];
					b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
				} else {
					b.Append(s[i]);
				}
			}
			return b.ToString();
		}

		static void Write(string key, object value)
		{
			if (value == null) { Values.Remove(key); } else { Values[key] = value; }
			// Unity keeps changes in memory until PlayerPrefs.Save or quit, but this stub appends
			// a line at once; a deletion is written as a D line, which Reload replays as a
			// removal.
			File.AppendAllText(path, Line(key, value) + "\n", new UTF8Encoding(false));
		}

		static T Get<T>(string key, T defaultValue)
		{
			return Values.TryGetValue(key, out object v) && v is T t ? t : defaultValue;
		}

		public static int GetInt(string key) { return Get(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { Write(key, value); }
		public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
		public static void SetFloat(string key, float value) { Write(key, value); }
		public static string GetString(string key) { return Get(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
		public static void SetString(string key, string value) { Write(key, value ?? ""); }
		public static void DeleteKey(string key) { if (Values.ContainsKey(key)) { Write(key, null); } }

		/// <summary>The host's view: each key with its value, in key order.</summary>
		public static IEnumerable<KeyValuePair<string, object>> All()
		{
			return Values.OrderBy(p => p.Key, StringComparer.Ordinal).ToArray();
		}
	}
}
