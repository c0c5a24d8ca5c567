// A plain stand-in for the Unity player's input, screen, application and PlayerPrefs:
// only the members that the scene and the example host call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Input
	{
		public static IMECompositionMode imeCompositionMode;
		// Set by the host for one frame: the click in screen pixels (null for none) and the typed text.
		public static Vector2? click;
		public static string inputString = "";
	}

	public class Screen
	{
		public static int width = 1024, height = 768;
	}

	public class Application
	{
		public static bool runInBackground;
		// Set by CancelQuit, for the host to read after it has asked the scene to quit.
		public static bool quitCancelled;

		public static void CancelQuit()
		{
			quitCancelled = true;
		}

		public static void LoadLevel(string name)
		{
			Console.WriteLine("LoadLevel " + name);
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}
	}

	// Kept as key=value lines in a plain text file in the working directory, so that they last from one run to the next.
	public class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs()
		{
			if (prefs == null) {
				prefs = new Dictionary<string, string>();
				if (File.Exists(FileName)) {
					foreach (string line in File.ReadAllLines(FileName)) {
						int i = line.IndexOf('=');
						if (i > 0) prefs[line.Substring(0, i)] = line.Substring(i + 1);
					}
				}
			}
			return prefs;
		}

		static void Save()
		{
			File.WriteAllLines(FileName, Prefs().Select(p => p.Key + "=" + p.Value));
		}

		public static string GetString(string key)
		{
			string value;
			return Prefs().TryGetValue(key, out value) ? value : "";
		}

		public static void SetString(string key, string value)
		{
			Prefs()[key] = value;
			// Written to the file at every change, where Unity writes on quit or PlayerPrefs.Save.
			Save();
		}

		public static void SetInt(string key, int value)
		{
			SetString(key, value.ToString());
		}

		public static void DeleteKey(string key)
		{
			Prefs().Remove(key);
			Save();
		}
	}
}
