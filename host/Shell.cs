/*
 * Runs the game from a console: Launch builds the scenes and loads scene 0, then each line read
 * from standard input is echoed with a leading "> " and run as one command. Commands either run
 * frames of 0.02 s through Engine.Frame, or reach objects by name and components by type through
 * reflection to send messages, add components, set members and print state. Parse turns text
 * arguments into values of the field, property or message parameter type they go to. The exit code
 * is 1 when Engine.errors is above zero, otherwise 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: a console program that does the engine's part. It builds the scenes, runs frames of
/// 0.02 s and reads the user's input from standard input, a line each (see README.md).
/// </summary>
public static class Shell
{
	/// <summary>
	/// Real seconds per frame for wait, add and send; the game time of a frame is this times
	/// Time.timeScale.
	/// </summary>
	public const float frameTime = 0.02f;

	public static int Main (string[] args)
	{
		string prefs = "PlayerPrefs.txt";
		int width = 1280, height = 720;
		// Options come in pairs, so a last word with no value is ignored, as is an unknown option;
		// e.g. --screen 800x600 gives width 800 and height 600.
		for (int i = 0; i + 1 < args.Length; i += 2) {
			if (args [i] == "--prefs")
				prefs = args [i + 1];
			else if (args [i] == "--screen") {
				string[] size = args [i + 1].Split ('x');
				width = int.Parse (size [0]);
				height = int.Parse (size [1]);
			}
		}
		Launch (prefs, width, height);
		string line;
		// Stops at the end of input or once Engine.quit is set.
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			Console.WriteLine ("> " + line);
			Execute (line);
		}
		if (!Engine.quit)
			Application.Quit ();
		// Engine.errors counts exceptions logged from game methods and coroutines, so one such
		// error makes the exit code 1.
		return Engine.errors > 0 ? 1 : 0;
	}

	/// <summary>A new launch: the saved prefs read, scene 0 loaded, and frames run until the menu
	/// has started.</summary>
	public static void Launch (string prefs, int width, int height)
	{
		// Invariant culture, so float input such as 0.5 and float output use a dot whatever the
		// machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// Reset also clears the scene table, so Register has to run after it.
		Engine.Reset ();
		Scenes.Register ();
		PlayerPrefs.Load (prefs);
		Screen.SetResolution (width, height, false);
		Engine.levelWasLoaded = level => Console.WriteLine ("level " + level + " (" + Engine.SceneName (level) + ") loaded");
		Engine.Launch ();
		// 0.1 s at 0.02 s a frame is five frames.
		Execute ("wait 0.1");
	}

	public static void Execute (string line)
	{
		// Repeated spaces are dropped, so no word is empty; a line whose first word starts with #
		// is a comment.
		string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0 || word [0].StartsWith ("#"))
			return;
		// Only bad-command exceptions are caught: missing words, bad numbers, unknown names or
		// types and failed conversions, and any other exception ends the program. Exceptions from
		// game methods called through Engine.Call are logged there and never reach here.
		try {
			switch (word [0]) {
			case "send":
				// Only the object name and the message are single words; all later words join into
				// one argument, so an object name containing spaces works with look but not with
				// send or set.
				Send (Find (word [1]), word [2], word.Length > 3 ? string.Join (" ", word.Skip (3)) : null);
				break;
			case "wait":
				// Rounds to whole frames, with at least one: wait 1 runs 50 frames, and wait 0
				// runs 1.
				for (int i = Math.Max (1, (int)Math.Round (float.Parse (word [1]) / frameTime)); i > 0 && !Engine.quit; i--)
					Engine.Frame (frameTime);
				break;
			case "look":
				if (word.Length > 1)
					Look (Find (string.Join (" ", word.Skip (1))));
				else
					LookAll ();
				break;
			case "add":
				Type type = TypeOf (word [2]);
				// Inside Engine.Build, so the members are set before the new component's Awake and
				// OnEnable; the object is made if no object has that name, and the frame after it
				// runs its Start.
				Engine.Build (() => Set ((Lookup (word [1]) ?? new GameObject (word [1])).AddComponent (type), word.Skip (3)));
				Console.WriteLine (word [2] + " added to " + word [1]);
				Engine.Frame (frameTime);
				break;
			case "set":
				// Unlike add, this sets members on a component that is already awake, and no frame
				// is run.
				Set (Find (word [1]).GetComponent (TypeOf (word [2])), word.Skip (3));
				break;
			case "mouse":
				Input.mousePosition = new Vector3 (float.Parse (word [1]), float.Parse (word [2]), 0);
				break;
			case "screen":
				Screen.SetResolution (int.Parse (word [1]), int.Parse (word [2]), false);
				break;
			case "quality":
				QualitySettings.SetQualityLevel (int.Parse (word [1]));
				break;
			case "timescale":
				Time.timeScale = float.Parse (word [1]);
				break;
			case "quit":
				Application.Quit ();
				break;
			default:
				Console.WriteLine ("commands: send, wait, look, add, set, mouse, screen, quality, timescale, quit");
				break;
			}
		} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException
			|| e is InvalidCastException || e is OverflowException) {
			Console.WriteLine ("cannot: " + e.Message);
		}
	}

	/// <summary>A tap, slider or popup choice, drag or trigger contact: in a frame, once its Starts
	/// have run, the message goes to the object with its argument read as the receiver's parameter
	/// type.</summary>
	static void Send (GameObject go, string message, string argument)
	{
		// Parsed before the frame, so a bad argument costs no frame; with no one-argument receiver
		// the text goes as a string. E.g. for a receiver taking a bool, true becomes the bool true
		// through Convert.ChangeType.
		object value = argument == null ? null : Parse (argument, Engine.MessageArgument (go, message) ?? typeof(string));
		// Delivered as the frame's input: after any pending Starts and before FixedUpdate and
		// Update.
		Engine.Frame (frameTime, () => {
			UICamera.Notify (go, message, value);
			// Notify starts each touch at Always, so None here means the handling of the message
			// turned the click off.
			if (UICamera.currentTouch.clickNotification == UICamera.ClickNotification.None)
				Console.WriteLine ("click cancelled");
		});
	}

	static GameObject Lookup (string name)
	{
		// Active objects sort first and the sort keeps list order among equals, so the first
		// active object of that name wins, and an inactive one only when none is active.
		return Engine.all.Where (go => go.name == name).OrderBy (go => !go.activeInHierarchy).FirstOrDefault ();
	}

	public static GameObject Find (string name)
	{
		GameObject go = Lookup (name);
		if (go == null)
			throw new ArgumentException ("no object named " + name);
		return go;
	}

	static Type TypeOf (string name)
	{
		// The first match wins: the game's assembly before the engine's, and in each the bare name
		// before the UnityEngine. prefix; types that are not components are passed over.
		foreach (Assembly assembly in new[] { typeof(MainMenuScript).Assembly, typeof(GameObject).Assembly })
			foreach (string prefix in new[] { "", "UnityEngine." }) {
				Type type = assembly.GetType (prefix + name);
				if (type != null && typeof(Component).IsAssignableFrom (type))
					return type;
			}
		throw new ArgumentException ("no component type " + name);
	}

	/// <summary>Sets each member=value on the component, as the inspector would.</summary>
	static void Set (Component c, IEnumerable<string> pairs)
	{
		if (c == null)
			throw new ArgumentException ("no such component there");
		foreach (string pair in pairs) {
			// Splits on the first = only, so a value may itself contain =; a pair with no = fails
			// as out of range, which Execute reports.
			string[] part = pair.Split ('=', 2);
			FieldInfo field = c.GetType ().GetField (part [0]);
			PropertyInfo property = c.GetType ().GetProperty (part [0]);
			// A public field wins over a public property of the same name.
			if (field != null)
				field.SetValue (c, Parse (part [1], field.FieldType));
			else if (property != null)
				property.SetValue (c, Parse (part [1], property.PropertyType));
			else
				throw new ArgumentException ("no member " + part [0]);
		}
	}

	/// <summary>Reads text as a value of the type: an object's name stands for that object, or for
	/// its component of that type; an asset's name for a new asset; commas separate array items and
	/// vector or colour parts, and a rotation's Euler angles.</summary>
	static object Parse (string text, Type type)
	{
		if (type == typeof(string))
			return text;
		if (type.IsEnum)
			return Enum.Parse (type, text);
		// Commas split the array items before each item is parsed, so one item cannot itself be a
		// vector or colour.
		if (type.IsArray) {
			string[] items = text.Split (',');
			Array array = Array.CreateInstance (type.GetElementType (), items.Length);
			for (int i = 0; i < items.Length; i++)
				array.SetValue (Parse (items [i], type.GetElementType ()), i);
			return array;
		}
		if (type == typeof(GameObject))
			return Find (text);
		// A component is named by its object: the object is found first, then its component of the
		// wanted type.
		if (typeof(Component).IsAssignableFrom (type))
			return Find (text).GetComponent (type) ?? throw new ArgumentException ("no " + type.Name + " on " + text);
		if (typeof(UnityEngine.Object).IsAssignableFrom (type)) {
			// An asset is made new each time with its parameterless constructor and the text as
			// its name; existing assets are never looked up.
			UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance (type);
			asset.name = text;
			return asset;
		}
		if (type == typeof(Vector2) || type == typeof(Vector3) || type == typeof(Quaternion) || type == typeof(Color)) {
			float[] n = text.Split (',').Select (float.Parse).ToArray ();
			if (type == typeof(Vector2))
				return new Vector2 (n [0], n [1]);
			if (type == typeof(Vector3))
				return new Vector3 (n [0], n [1], n [2]);
			if (type == typeof(Quaternion))
				return Quaternion.Euler (n [0], n [1], n [2]);
			// Alpha defaults to 1: 1,0,0 gives opaque red (1,0,0,1).
			return new Color (n [0], n [1], n [2], n.Length > 3 ? n [3] : 1f);
		}
		// Anything else, such as int, float or bool, goes through Convert.ChangeType under the
		// invariant culture set at launch.
		return Convert.ChangeType (text, type);
	}

	static void LookAll ()
	{
		Console.WriteLine ("level " + Application.loadedLevel + " (" + Engine.SceneName (Application.loadedLevel) + "), time " + Show (Time.time)
			+ ", timeScale " + Show (Time.timeScale) + ", screen " + Screen.width + "x" + Screen.height + ", mouse " + Input.mousePosition
			+ ", quality " + QualitySettings.GetQualityLevel () + ", shader LOD " + Shader.globalMaximumLOD);
		// Lists the objects in Engine.all order and marks the inactive ones.
		foreach (GameObject go in Engine.all)
			Console.WriteLine ("  " + go.name + (go.activeInHierarchy ? "" : " (inactive)"));
	}

	/// <summary>The object, active or not, its transform, and each component's public state.</summary>
	static void Look (GameObject go)
	{
		Console.WriteLine (go.name + (go.activeInHierarchy ? " (active)" : " (inactive)") + " position " + go.transform.position
			+ " rotation " + go.transform.rotation + (go.transform.parent != null ? " parent " + go.transform.parent.name : ""));
		// Transform is skipped because its position, rotation and parent are printed above.
		foreach (Component c in go.GetComponents (typeof(Component))) {
			if (c is Transform)
				continue;
			List<string> state = new List<string> ();
			// Walks from the component's own class up to Component with DeclaredOnly, so each
			// member prints once, the most derived class first; indexed properties are left out.
			for (Type t = c.GetType (); t != typeof(Component); t = t.BaseType) {
				const BindingFlags members = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
				foreach (FieldInfo f in t.GetFields (members))
					state.Add (f.Name + "=" + Show (f.GetValue (c)));
				foreach (PropertyInfo p in t.GetProperties (members))
					if (p.CanRead && p.GetIndexParameters ().Length == 0)
						state.Add (p.Name + "=" + Show (p.GetValue (c)));
			}
			Console.WriteLine ("  " + c.GetType ().Name + ": " + string.Join (" ", state));
		}
	}

	static string Show (object value)
	{
		if (value == null)
			return "null";
		if (value is string)
			return "\"" + value + "\"";
		// Up to three decimals with no trailing zeros: 0.12345 shows 0.123 and 2 shows 2.
		if (value is float)
			return ((float)value).ToString ("0.###");
		// Arrays and lists print their items through Show inside brackets; a Unity object prints
		// its own ToString instead.
		if (value is IEnumerable && !(value is UnityEngine.Object))
			return "[" + string.Join (", ", ((IEnumerable)value).Cast<object> ().Select (Show)) + "]";
		return value.ToString ();
	}
}
