namespace AnimationOrTween
{
	/// <summary>
	/// Trigger type tells UIButtonTween when to play the tweens.
	/// </summary>

	public enum Trigger
	{
		OnClick,
		OnHover,
		OnPress,
		/// <summary>
		/// True and False variants fire only when the state turns on or off respectively.
		/// </summary>
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}

	/// <summary>
	/// Enable condition tells UIButtonTween what to do when it's triggered.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// DoNothing leaves an inactive target inactive when triggered.
		/// </summary>
		DoNothing,
		EnableThenPlay,
	}

	/// <summary>
	/// Disable condition tells UIButtonTween what to do with the object it activated.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Values share signs with Direction, -1 for reverse and 1 for forward, so the two can be
		/// compared.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// Direction tells us how to animate something.
	/// </summary>

	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1
	}
}
