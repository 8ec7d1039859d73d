using UnityEngine;

/// <summary>
/// Very simple extension of the UIButtonColor script that also supports swapping sprites on hover and press.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Button")]
public class UIButton : UIButtonColor
{
	public Color disabledColor = Color.grey;

	/// <summary>
	/// Manually activate the button if it was initially disabled during OnEnable() (which can happen in the editor).
	/// </summary>

	protected override void OnEnable ()
	{
		// A disabled button skips the base setup and is set straight to disabledColor.
		if (isEnabled)
		{
			base.OnEnable();
		}
		else
		{
			UpdateColor(false, true);
		}
	}

	/// <summary>
	/// Translate hover events into a color tween.
	/// </summary>

	protected override void OnHover (bool isOver) { if (isEnabled) base.OnHover(isOver); }

	/// <summary>
	/// Translate press events into a color tween.
	/// </summary>

	protected override void OnPress (bool isPressed) { if (isEnabled) base.OnPress(isPressed); }

	/// <summary>
	/// Whether the button is currently active.
	/// </summary>

	public bool isEnabled
	{
		get
		{
			// Enabled means having an enabled collider. With no collider the button reads as
			// disabled and the setter does nothing.
			Collider col = collider;
			return col && col.enabled;
		}
		set
		{
			Collider col = collider;
			if (!col) return;

			if (col.enabled != value)
			{
				col.enabled = value;
				UpdateColor(value, false);
			}
		}
	}

	/// <summary>
	/// Update the button's tint based on whether it's enabled or disabled.
	/// </summary>

	public void UpdateColor (bool shouldBeEnabled, bool immediate)
	{
		if (tweenTarget)
		{
			Color c = shouldBeEnabled ? defaultColor : disabledColor;
			TweenColor tc = TweenColor.Begin(tweenTarget, 0.15f, c);
			// Immediate mode sets the colour at once and stops the 0.15 s tween.
			if (immediate) { tc.color = c; tc.enabled = false; }
		}
	}
}
