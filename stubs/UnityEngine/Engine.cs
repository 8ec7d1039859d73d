// Stand-in for the Unity engine's player loop: scenes by build index, the component lifecycle,
// SendMessage, coroutines and frames. Not part of Unity's API: these are the entry points the host
// drives it through (register scenes, launch, run frames, add components as an inspector would).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float fixedDeltaTime = 0.02f;

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly Dictionary<int, KeyValuePair<string, Action>> scenes = new Dictionary<int, KeyValuePair<string, Action>> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		static List<Component> pending;
		static int? levelToLoad;
		static double fixedTime;

		/// <summary>Errors logged so far, whether Application.Quit was called, and who hears of each
		/// scene load.</summary>
		public static int errors;
		public static bool quit;
		public static Action<int> levelWasLoaded;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double until;
			public int frame;
		}

		public static IEnumerable<GameObject> all { get { return objects.ToArray (); } }

		/// <summary>Forgets every object, scene and timer: a new launch of the player.</summary>
		public static void Reset ()
		{
			foreach (GameObject go in objects)
				Destroy (go);
			objects.Clear ();
			scenes.Clear ();
			routines.Clear ();
			pending = null;
			levelToLoad = null;
			fixedTime = 0;
			errors = 0;
			quit = false;
			Time.Reset ();
		}

		public static void AddScene (int index, string name, Action build)
		{
			scenes [index] = new KeyValuePair<string, Action> (name, build);
		}

		public static string SceneName (int index)
		{
			return scenes [index].Key;
		}

		/// <summary>Loads scene 0 at once; the first scene gets no OnLevelWasLoaded.</summary>
		public static void Launch ()
		{
			Load (0, false);
		}

		/// <summary>Runs build with nothing going live until it is done, as a loaded scene's objects
		/// wake only once all their fields are set.</summary>
		public static void Build (Action build)
		{
			pending = new List<Component> ();
			try {
				build ();
			} finally {
				List<Component> added = pending;
				pending = null;
				foreach (Component c in added)
					if (c.gameObject.activeInHierarchy)
						Wake (c);
			}
		}

		internal static void Added (Component c)
		{
			if (pending != null)
				pending.Add (c);
			else if (c.gameObject.activeInHierarchy)
				Wake (c);
		}

		internal static void GoLive (GameObject go)
		{
			if (pending != null)
				return;
			foreach (Component c in go.components.ToArray ())
				Wake (c);
			foreach (Transform child in go.transform)
				if (child.gameObject.activeSelf)
					GoLive (child.gameObject);
		}

		static void Wake (Component c)
		{
			if (!c.awake) {
				c.awake = true;
				Call (c, "Awake");
			}
			Behaviour b = c as Behaviour;
			if (b != null && b.enabled)
				Call (c, "OnEnable");
		}

		internal static void RequestLoad (int index)
		{
			levelToLoad = index;
		}

		internal static int IndexOf (string name)
		{
			foreach (KeyValuePair<int, KeyValuePair<string, Action>> s in scenes)
				if (s.Value.Key == name)
					return s.Key;
			throw new ArgumentException ("no scene named " + name);
		}

		static void Load (int index, bool notify)
		{
			levelToLoad = null;
			foreach (GameObject go in objects.ToArray ()) {
				if (!Root (go).kept) {
					Destroy (go);
					objects.Remove (go);
				}
			}
			routines.RemoveAll (r => r.owner.destroyed);
			Application.loadedLevel = index;
			Build (scenes [index].Value);
			if (levelWasLoaded != null)
				levelWasLoaded (index);
			if (notify)
				foreach (GameObject go in objects.ToArray ())
					if (go.activeInHierarchy)
						foreach (Component c in go.components.ToArray ())
							Call (c, "OnLevelWasLoaded", index);
		}

		static GameObject Root (GameObject go)
		{
			return go.transform.parent == null ? go : Root (go.transform.parent.gameObject);
		}

		static void Destroy (GameObject go)
		{
			go.destroyed = true;
			foreach (Component c in go.components)
				c.destroyed = true;
		}

		/// <summary>One frame of dt seconds: Start, the user's input if any, FixedUpdate per 0.02 s
		/// of game time, Update, coroutines, LateUpdate, the cameras' image effects, then a pending
		/// level load.</summary>
		public static void Frame (float dt, Action input = null)
		{
			Time.frameCount++;
			Time.realtimeSinceStartup += dt;
			float delta = dt * Time.timeScale;
			Time.deltaTime = delta;
			Time.now += delta;
			foreach (MonoBehaviour b in Live ()) {
				if (!b.started && IsLive (b)) {
					b.started = true;
					Call (b, "Start");
				}
			}
			if (input != null)
				input ();
			for (fixedTime += delta; fixedTime >= fixedDeltaTime - 1e-6; fixedTime -= fixedDeltaTime) {
				Time.deltaTime = fixedDeltaTime;
				Broadcast ("FixedUpdate");
			}
			Time.deltaTime = delta;
			Broadcast ("Update");
			foreach (Routine r in routines.ToArray ())
				Resume (r);
			Broadcast ("LateUpdate");
			Render ();
			if (levelToLoad.HasValue)
				Load (levelToLoad.Value, true);
		}

		static List<MonoBehaviour> Live ()
		{
			List<MonoBehaviour> live = new List<MonoBehaviour> ();
			foreach (GameObject go in objects.ToArray ())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour)
							live.Add ((MonoBehaviour)c);
			return live;
		}

		static bool IsLive (MonoBehaviour b)
		{
			return b.enabled && b.awake && !b.destroyed && b.gameObject.activeInHierarchy;
		}

		static void Broadcast (string message)
		{
			foreach (MonoBehaviour b in Live ())
				if (b.started && IsLive (b))
					Call (b, message);
		}

		static void Render ()
		{
			foreach (GameObject go in objects.ToArray ()) {
				Camera cam = go.GetComponent<Camera> ();
				if (cam == null || !cam.enabled || !go.activeInHierarchy)
					continue;
				RenderTexture frame = new RenderTexture (Screen.width, Screen.height, 24);
				foreach (Component c in go.components.ToArray ()) {
					MonoBehaviour b = c as MonoBehaviour;
					RenderTexture destination = new RenderTexture (Screen.width, Screen.height, 24);
					if (b != null && b.enabled && b.awake && Call (b, "OnRenderImage", frame, destination))
						frame = destination;
				}
				cam.lastFrame = frame;
			}
		}

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			if (Step (r))
				routines.Add (r);
			return new Coroutine ();
		}

		static void Resume (Routine r)
		{
			if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) {
				routines.Remove (r);
				return;
			}
			if (r.frame == Time.frameCount || Time.now + 1e-6 < r.until)
				return;
			if (!Step (r))
				routines.Remove (r);
		}

		/// <summary>Runs the coroutine to its next yield; false when it has ended.</summary>
		static bool Step (Routine r)
		{
			try {
				if (!r.body.MoveNext ())
					return false;
			} catch (Exception e) {
				LogError (e);
				return false;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.until = wait != null ? Time.now + wait.seconds : 0;
			r.frame = Time.frameCount;
			return true;
		}

		internal static void Send (GameObject go, string message, object[] args)
		{
			bool received = false;
			if (go.activeInHierarchy)
				foreach (Component c in go.components.ToArray ())
					if (c is MonoBehaviour)
						received |= Call (c, message, args);
			if (!received)
				Console.Error.WriteLine ("SendMessage " + message + " has no receiver!");
		}

		/// <summary>The type of the one argument that the receivers of message on go take, or null.</summary>
		public static Type MessageArgument (GameObject go, string message)
		{
			foreach (Component c in go.components) {
				MethodInfo m = Method (c.GetType (), message, 1);
				if (m != null && m.GetParameters ().Length == 1)
					return m.GetParameters () [0].ParameterType;
			}
			return null;
		}

		/// <summary>Calls the method of that name, of any access, declared on the component's class or
		/// a base; an exception is logged, as Unity logs it, and play goes on.</summary>
		internal static bool Call (Component c, string message, params object[] args)
		{
			MethodInfo m = c is MonoBehaviour ? Method (c.GetType (), message, args.Length) : null;
			if (m == null)
				return false;
			try {
				m.Invoke (c, m.GetParameters ().Length == 0 ? null : args);
			} catch (TargetInvocationException e) {
				LogError (e.InnerException);
			}
			return true;
		}

		static MethodInfo Method (Type type, string name, int argc)
		{
			string key = type.FullName + ":" + name + ":" + argc;
			MethodInfo found;
			if (methods.TryGetValue (key, out found))
				return found;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && (m.GetParameters ().Length == argc || m.GetParameters ().Length == 0))
						found = m;
			methods [key] = found;
			return found;
		}

		internal static void LogError (Exception e)
		{
			errors++;
			Console.Error.WriteLine (e.GetType ().Name + ": " + e.Message + "\n" + e.StackTrace);
		}
	}
}
