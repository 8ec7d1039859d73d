// Small working replacement for the parts of the NGUI library that the game calls: widgets, slider,
// popup list, localization, touch state, activation, button tint, colour tween and real-time delta.
// Written from the game's calls alone.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public string spriteName = "";
}

/// <summary>Sends functionName(value) to eventReceiver whenever sliderValue changes.</summary>
public class UISlider : MonoBehaviour
{
	public GameObject eventReceiver;
	public string functionName = "OnSliderChange";
	float mValue;

	public float sliderValue {
		get { return mValue; }
		set {
			value = Mathf.Clamp01 (value);
			if (mValue == value)
				return;
			mValue = value;
			if (eventReceiver != null)
				eventReceiver.SendMessage (functionName, value);
		}
	}
}

/// <summary>Sends functionName(choice) to eventReceiver whenever selection changes.</summary>
public class UIPopupList : MonoBehaviour
{
	public List<string> items = new List<string> ();
	public GameObject eventReceiver;
	public string functionName = "OnSelectionChange";
	string mSelection;

	public string selection {
		get { return mSelection; }
		set {
			if (mSelection == value)
				return;
			mSelection = value;
			if (eventReceiver != null)
				eventReceiver.SendMessage (functionName, value);
		}
	}
}

/// <summary>Holds the language assets; the current language is the first until one is chosen by
/// name.</summary>
public class Localization : MonoBehaviour
{
	public static Localization instance;
	public TextAsset[] languages;
	TextAsset mLanguage;

	void Awake ()
	{
		instance = this;
	}

	public string currentLanguage {
		get {
			if (mLanguage == null && languages != null && languages.Length > 0)
				mLanguage = languages [0];
			return mLanguage != null ? mLanguage.name : null;
		}
		set {
			foreach (TextAsset asset in languages)
				if (asset != null && asset.name == value)
					mLanguage = asset;
		}
	}
}

/// <summary>Delivers a touch event to an object; currentTouch is the touch being handled.</summary>
public static class UICamera
{
	public enum ClickNotification
	{
		None,
		Always
	}

	public class MouseOrTouch
	{
		public ClickNotification clickNotification = ClickNotification.Always;
	}

	public static MouseOrTouch currentTouch;

	public static void Notify (GameObject go, string funcName, object obj)
	{
		currentTouch = new MouseOrTouch ();
		if (obj == null)
			go.SendMessage (funcName);
		else
			go.SendMessage (funcName, obj);
	}
}

public static class NGUITools
{
	/// <summary>Nothing for null; activating also activates every child below.</summary>
	public static void SetActive (GameObject go, bool state)
	{
		if (go == null)
			return;
		go.SetActive (state);
		if (state)
			foreach (Transform child in go.transform)
				SetActive (child.gameObject, true);
	}
}

/// <summary>Tints tweenTarget's widget on hover and press, and back to its colour at start.</summary>
public class UIButtonColor : MonoBehaviour
{
	public GameObject tweenTarget;
	public Color hover = new Color (0.6f, 1f, 0.2f);
	public Color pressed = Color.grey;
	public float duration = 0.2f;
	Color mColor;
	bool mStarted;

	public Color defaultColor {
		get {
			Init ();
			return mColor;
		}
	}

	void Awake ()
	{
		if (tweenTarget == null)
			tweenTarget = gameObject;
	}

	void Start ()
	{
		Init ();
	}

	void Init ()
	{
		if (mStarted)
			return;
		mStarted = true;
		UIWidget widget = tweenTarget.GetComponent<UIWidget> ();
		mColor = widget != null ? widget.color : Color.white;
	}

	protected virtual void OnEnable ()
	{
		if (mStarted)
			TweenColor.Begin (tweenTarget, duration, mColor);
	}

	protected virtual void OnHover (bool isOver)
	{
		TweenColor.Begin (tweenTarget, duration, isOver ? hover : defaultColor);
	}

	protected virtual void OnPress (bool isPressed)
	{
		TweenColor.Begin (tweenTarget, duration, isPressed ? pressed : defaultColor);
	}
}

/// <summary>Moves its object's widget colour to a target colour over a duration.</summary>
public class TweenColor : MonoBehaviour
{
	public Color from, to;
	public float duration;
	float mFactor;

	public Color color {
		get {
			UIWidget widget = GetComponent<UIWidget> ();
			return widget != null ? widget.color : Color.white;
		}
		set {
			UIWidget widget = GetComponent<UIWidget> ();
			if (widget != null)
				widget.color = value;
		}
	}

	void Update ()
	{
		mFactor = duration > 0f ? Mathf.Clamp01 (mFactor + Time.deltaTime / duration) : 1f;
		color = Color.Lerp (from, to, mFactor);
		if (mFactor >= 1f)
			enabled = false;
	}

	public static TweenColor Begin (GameObject go, float duration, Color color)
	{
		TweenColor tc = go.GetComponent<TweenColor> () ?? go.AddComponent<TweenColor> ();
		tc.from = tc.color;
		tc.to = color;
		tc.duration = duration;
		tc.mFactor = 0f;
		tc.enabled = true;
		return tc;
	}
}

/// <summary>Base for scripts that move in real time, whatever Time.timeScale is.</summary>
public class IgnoreTimeScale : MonoBehaviour
{
	float mLastTime;
	bool mTimeStarted;

	protected float UpdateRealTimeDelta ()
	{
		float now = Time.realtimeSinceStartup;
		float delta = mTimeStarted ? now - mLastTime : 0f;
		mTimeStarted = true;
		mLastTime = now;
		return delta;
	}
}
