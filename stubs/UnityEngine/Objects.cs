// Stand-in for the Unity engine's object model: objects, game objects, components, behaviours and
// transforms. Plain code written from the game's calls; the lifecycle itself is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name = "";
		internal bool destroyed;

		/// <summary>False when null or destroyed, as the game's `if (tweenTarget)` checks expect.</summary>
		public static implicit operator bool (Object o)
		{
			return !ReferenceEquals (o, null) && !o.destroyed;
		}

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
		}

		public override string ToString ()
		{
			// Gives the bare name, where Unity also appends the object's type in parentheses.
			return name;
		}
	}

	public sealed class GameObject : Object
	{
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = (Transform)Attach (new Transform ());
			Engine.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Camera camera { get { return GetComponent<Camera> (); } }

		/// <summary>
		/// Only a switch to active does anything more; switching off calls no OnDisable, which
		/// Unity sends to the object's enabled behaviours.
		/// </summary>
		public void SetActive (bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy)
				Engine.GoLive (this);
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent (typeof(T));
		}

		public Component GetComponent (Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType (c))
					return c;
			return null;
		}

		public Component[] GetComponents (Type type)
		{
			return components.FindAll (type.IsInstanceOfType).ToArray ();
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof(T));
		}

		/// <summary>Adds what [RequireComponent] asks for first; the new component goes live at once
		/// on an active object, or when the scene being built is done.</summary>
		public Component AddComponent (Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes (typeof(RequireComponent), true))
				if (GetComponent (r.type) == null)
					AddComponent (r.type);
			Component c = Attach ((Component)Activator.CreateInstance (type));
			Engine.Added (c);
			return c;
		}

		Component Attach (Component c)
		{
			c.gameObject = this;
			// The name is copied once here, while in Unity a component's name is its game object's
			// name and follows any later rename.
			c.name = name;
			components.Add (c);
			return c;
		}

		public void SendMessage (string methodName)
		{
			Engine.Send (this, methodName, new object[0]);
		}

		public void SendMessage (string methodName, object value)
		{
			Engine.Send (this, methodName, new object[] { value });
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.Find (go => go.name == name && go.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		internal bool awake;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public Collider collider { get { return GetComponent<Collider> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

	}

	public class Behaviour : Component
	{
		bool mEnabled = true;

		public bool enabled {
			get { return mEnabled; }
			set {
				bool was = mEnabled;
				mEnabled = value;
				if (value && !was && awake && gameObject.activeInHierarchy)
					Engine.Call (this, "OnEnable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			return Engine.StartCoroutine (this, routine);
		}
	}

	public class Transform : Component, IEnumerable
	{
		/// <summary>
		/// A plain field not tied to the parent, whereas Unity's world position moves with the
		/// parent.
		/// </summary>
		public Vector3 position;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		Transform mParent;
		readonly List<Transform> children = new List<Transform> ();

		public Transform parent {
			get { return mParent; }
			set {
				if (mParent != null)
					mParent.children.Remove (this);
				mParent = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public Quaternion rotation {
			get { return mParent != null ? mParent.rotation * localRotation : localRotation; }
			set { localRotation = mParent != null ? Quaternion.Inverse (mParent.rotation) * value : value; }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public IEnumerator GetEnumerator ()
		{
			return children.ToArray ().GetEnumerator ();
		}
	}

	public sealed class Coroutine
	{
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent (Type type)
		{
			this.type = type;
		}
	}

	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName)
		{
		}
	}

	public sealed class ExecuteInEditMode : Attribute
	{
	}
}
