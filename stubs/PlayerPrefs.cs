// Stand-in for the third-party PreviewLabs.PlayerPrefs store: typed values by key, written to one file
// on Flush and read back at the next start. Written from the game's calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace PreviewLabs {

	public static class PlayerPrefs {
		// where the values are kept; INFERNO_PREFS names another file
		public static string file_path = Environment.GetEnvironmentVariable("INFERNO_PREFS") ?? "PlayerPrefs.txt";

		static Dictionary<string, string> values;

		static Dictionary<string, string> Values {
			get {
				if (values == null) Load();
				return values;
			}
		}

		// reads the file again (as at a start)
		public static void Load() {
			values = new Dictionary<string, string>();
			if (!File.Exists(file_path)) return;
			foreach (string line in File.ReadAllLines(file_path)) {
				int i = line.IndexOf('=');
				if (i > 0) values[line.Substring(0, i)] = line.Substring(i + 1);
			}
		}

		public static void Flush() {
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in Values) lines.Add(kv.Key + "=" + kv.Value);
			File.WriteAllLines(file_path, lines);
		}

		public static int GetInt(string key, int default_value) {
			string s;
			return Values.TryGetValue(key, out s) ? int.Parse(s, CultureInfo.InvariantCulture) : default_value;
		}

		public static void SetInt(string key, int value) { Values[key] = value.ToString(CultureInfo.InvariantCulture); }

		public static long GetLong(string key, long default_value) {
			string s;
			return Values.TryGetValue(key, out s) ? long.Parse(s, CultureInfo.InvariantCulture) : default_value;
		}

		public static void SetLong(string key, long value) { Values[key] = value.ToString(CultureInfo.InvariantCulture); }

		public static bool GetBool(string key, bool default_value) {
			string s;
			return Values.TryGetValue(key, out s) ? s == "1" : default_value;
		}

		public static void SetBool(string key, bool value) { Values[key] = value ? "1" : "0"; }
	}
}
