// Stand-in for Unity 4's PlayerPrefs: kept in memory and, when the environment variable PLAYERPREFS
// names a file, read from it at first use and written to it on each Set, so the next launch sees
// them. The file holds a line per key: key, type (i, f or s) and value, separated by tabs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		static string SaveFile {
			get { return Environment.GetEnvironmentVariable ("PLAYERPREFS"); }
		}

		static Dictionary<string, object> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, object> ();
					if (!string.IsNullOrEmpty (SaveFile) && File.Exists (SaveFile)) {
						foreach (string line in File.ReadAllLines (SaveFile)) {
							string[] part = line.Split ('\t');
							values [part [0]] = part [1] == "i" ? int.Parse (part [2], CultureInfo.InvariantCulture)
								: part [1] == "f" ? float.Parse (part [2], CultureInfo.InvariantCulture) : (object)part [2];
						}
					}
				}
				return values;
			}
		}

		static void Set (string key, object value)
		{
			Values [key] = value;
			if (!string.IsNullOrEmpty (SaveFile)) {
				File.WriteAllLines (SaveFile, values.Select (v => v.Key + "\t" + (v.Value is int ? "i" : v.Value is float ? "f" : "s") + "\t" + Convert.ToString (v.Value, CultureInfo.InvariantCulture)));
			}
		}

		static T Get<T> (string key, T defaultValue)
		{
			object value;
			return Values.TryGetValue (key, out value) && value is T ? (T)value : defaultValue;
		}

		/// <summary>Forgets what is in memory, so the next use reads the file again.</summary>
		internal static void Unload ()
		{
			values = null;
		}

		public static void SetInt (string key, int value)
		{
			Set (key, value);
		}

		public static void SetFloat (string key, float value)
		{
			Set (key, value);
		}

		public static void SetString (string key, string value)
		{
			Set (key, value);
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			return Get (key, defaultValue);
		}

		public static float GetFloat (string key, float defaultValue = 0)
		{
			return Get (key, defaultValue);
		}

		public static string GetString (string key, string defaultValue = "")
		{
			return Get (key, defaultValue);
		}
	}
}
