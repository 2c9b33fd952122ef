// Stand-in for Unity's PlayerPrefs, so the game's scripts run without the engine.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Saved settings: kept in memory, read at first use from PlayerPrefs.txt in the working
	/// folder (a line "key=value" each) and written there by Save.
	/// </summary>
	public static class PlayerPrefs
	{
		private const string FileName = "PlayerPrefs.txt";
		internal static Dictionary<string, string> keys;

		private static Dictionary<string, string> Keys
		{
			get
			{
				if (keys == null)
				{
					keys = new Dictionary<string, string>();
					if (File.Exists(FileName))
						foreach (string line in File.ReadAllLines(FileName))
							keys[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
				}
				return keys;
			}
		}

		public static void SetInt(string key, int value)
		{
			Keys[key] = value.ToString();
		}

		public static int GetInt(string key)
		{
			return Keys.TryGetValue(key, out string value) && int.TryParse(value, out int number) ? number : 0;
		}

		public static void SetString(string key, string value)
		{
			Keys[key] = value;
		}

		public static string GetString(string key)
		{
			return Keys.TryGetValue(key, out string value) ? value : "";
		}

		public static void Save()
		{
			File.WriteAllLines(FileName, Keys.Select(k => k.Key + "=" + k.Value));
		}
	}
}
