namespace AnimationOrTween
{
	/// <summary>
	/// What to do at the end of the tween.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing,
		EnableThenPlay,
		IgnoreDisabledState,
	}
}
