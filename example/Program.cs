// The host's part, as a Unity player does it: it creates the login scene, calls its Start and
// OnGUI by name, and feeds it clicks and typing read from standard input, one line a frame:
//   click X Y    a click at X,Y in screen pixels
//   type TEXT    TEXT typed into the field that has the focus
//   quit         a quit request
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

class Program
{
	/// <summary>
	/// Found among non-public instance methods with no arguments; an unknown name throws.
	/// </summary>
	static void Call(mainscenecode1 scene, string name)
	{
		typeof(mainscenecode1).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(scene, null);
	}

	static void Frame(mainscenecode1 scene, Vector2? click, string typed)
	{
		Input.click = click;
		Input.inputString = typed;
		Call(scene, "OnGUI");
	}

	static void Main(string[] args)
	{
		// A flag given last, with no value after it, is skipped.
		for (int i = 0; i + 1 < args.Length; i++) {
			if (args[i] == "-screen-width") Screen.width = int.Parse(args[i + 1]);
			if (args[i] == "-screen-height") Screen.height = int.Parse(args[i + 1]);
		}
		// What the scene's inspector fields hold in Unity: blank placeholders here.
		mainscenecode1 scene = new mainscenecode1();
		scene.testGUIskin = new GUISkin();
		scene.testGUIskin.customStyles = new GUIStyle[] { new GUIStyle() };
		scene.p2Texture = new Texture2D(2, 2);
		scene.specIcon = new Texture2D(2, 2);

		Call(scene, "Start");
		// A first frame before any input, so the screen prints even when input is empty.
		Frame(scene, null, "");
		string line;
		while ((line = Console.ReadLine()) != null) {
			// At most two parts, so typed text keeps its spaces.
			string[] words = line.Split(' ', 2);
			if (words[0] == "click") {
				string[] xy = words[1].Split(' ');
				Frame(scene, new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture)), "");
			} else if (words[0] == "type") {
				Frame(scene, null, words.Length > 1 ? words[1] : "");
			} else if (words[0] == "quit") {
				// Cleared first so that a cancel from an earlier quit does not count.
				Application.quitCancelled = false;
				Call(scene, "OnApplicationQuit");
				if (!Application.quitCancelled) return;
				Console.WriteLine("quit cancelled");
			}
		}
	}
}
