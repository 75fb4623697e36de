namespace AnimationOrTween
{
	/// <summary>
	/// Settings taken into consideration while playing a tween.
	/// </summary>

	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// Condition to check before the panel gets disabled.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Values mirror Direction, with -1 for Reverse and 1 for Forward.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// What to do if the game object is currently disabled when the tween is activated.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// DoNothing is zero, so it is the default for an unset field.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
	}
}
