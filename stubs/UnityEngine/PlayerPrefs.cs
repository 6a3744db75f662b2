// Stand-in for Unity's PlayerPrefs (not the real engine): typed keys kept in memory, loaded from DataFolder/playerprefs.txt when the data folder is set, written there on Save.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine.StandIn;

namespace UnityEngine {
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> s_Values = new Dictionary<string, object>();

		public static void SetInt(string key, int value) { s_Values[key] = value; }
		public static void SetFloat(string key, float value) { s_Values[key] = value; }
		public static void SetString(string key, string value) { s_Values[key] = value ?? ""; }

		public static int GetInt(string key, int defaultValue = 0) {
			object v;
			return s_Values.TryGetValue(key, out v) && v is int i ? i : defaultValue;
		}
		public static float GetFloat(string key, float defaultValue = 0f) {
			object v;
			return s_Values.TryGetValue(key, out v) && v is float f ? f : defaultValue;
		}
		public static string GetString(string key, string defaultValue = "") {
			object v;
			return s_Values.TryGetValue(key, out v) && v is string s ? s : defaultValue;
		}

		public static bool HasKey(string key) { return s_Values.ContainsKey(key); }

		// One line a key: type, key and value separated by tabs (\t, \n, \r and \\ escaped).
		public static void Save() {
			string folder = Runtime.DataFolder;
			Directory.CreateDirectory(folder);
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> kv in s_Values) {
				string type = kv.Value is int ? "int" : kv.Value is float ? "float" : "string";
				string value = kv.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
				sb.Append(type).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(value)).Append('\n');
			}
			File.WriteAllText(Path.Combine(folder, "playerprefs.txt"), sb.ToString());
		}

		// Drops the keys in memory and reads the file of the data folder, if there is one.
		internal static void Load() {
			s_Values.Clear();
			string file = Runtime.DataFolder == null ? null : Path.Combine(Runtime.DataFolder, "playerprefs.txt");
			if (file == null || !File.Exists(file)) return;
			foreach (string line in File.ReadAllLines(file)) {
				string[] parts = line.Split('\t');
				if (parts.Length != 3) continue;
				string key = Unescape(parts[1]), value = Unescape(parts[2]);
				if (parts[0] == "int") s_Values[key] = int.Parse(value, CultureInfo.InvariantCulture);
				else if (parts[0] == "float") s_Values[key] = float.Parse(value, CultureInfo.InvariantCulture);
				else s_Values[key] = value;
			}
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

		static string Unescape(string s) {
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++) {
				if (s[i] != '\\' || i + 1 >= s.Length) { sb.Append(s[i]); continue; }
				char c = s[++i];
				sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return sb.ToString();
		}
	}
}
