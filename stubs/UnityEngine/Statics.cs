// Stand-in for the Unity engine's static services: time, screen, input, quality, application,
// logging and PlayerPrefs. Screen size, mouse position and quality level are the host's settings.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;
		internal static int frameCount;
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
		public static float realtimeSinceStartup { get; internal set; }
		public static float time { get { return (float)now; } }

		internal static void Reset ()
		{
			now = 0;
			frameCount = 0;
			deltaTime = 0;
			timeScale = 1f;
			realtimeSinceStartup = 0;
		}
	}

	public static class Screen
	{
		public static int width { get; private set; }
		public static int height { get; private set; }
		public static int sleepTimeout;

		public static void SetResolution (int width, int height, bool fullscreen)
		{
			// Takes effect at once, where Unity applies a resolution change only after the current
			// frame ends.
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition;
	}

	public static class QualitySettings
	{
		static int level = 5;

		public static int GetQualityLevel ()
		{
			return level;
		}

		public static void SetQualityLevel (int index)
		{
			level = index;
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Happens at the end of the frame.</summary>
		public static void LoadLevel (int index)
		{
			Engine.RequestLoad (index);
		}

		public static void LoadLevel (string name)
		{
			Engine.RequestLoad (Engine.IndexOf (name));
		}

		/// <summary>Ends the player; PlayerPrefs are written as on a normal quit.</summary>
		public static void Quit ()
		{
			PlayerPrefs.Save ();
			Engine.quit = true;
		}

		public static void OpenURL (string url)
		{
			// Only writes the URL to the console, where Unity opens it in the system's browser.
			Console.WriteLine ("OpenURL " + url);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	/// <summary>Int and float values by key, kept in one file: read at launch, written by Save.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();
		static string path;

		public static void Load (string file)
		{
			path = file;
			values.Clear ();
			if (!File.Exists (file))
				return;
			foreach (string line in File.ReadAllLines (file)) {
				string[] part = line.Split ('\t');
				if (part.Length == 3)
					values [part [0]] = part [1] == "int" ? (object)int.Parse (part [2], CultureInfo.InvariantCulture) : float.Parse (part [2], CultureInfo.InvariantCulture);
			}
		}

		public static void Save ()
		{
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, object> v in values)
				lines.Add (v.Key + "\t" + (v.Value is int ? "int" : "float") + "\t" + Convert.ToString (v.Value, CultureInfo.InvariantCulture));
			File.WriteAllLines (path, lines);
		}

		public static bool HasKey (string key)
		{
			return values.ContainsKey (key);
		}

		public static int GetInt (string key)
		{
			object v;
			return values.TryGetValue (key, out v) && v is int ? (int)v : 0;
		}

		public static float GetFloat (string key)
		{
			object v;
			return values.TryGetValue (key, out v) && v is float ? (float)v : 0f;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}

		public static void SetFloat (string key, float value)
		{
			values [key] = value;
		}

		public static void DeleteAll ()
		{
			values.Clear ();
		}
	}
}
