namespace AnimationOrTween
{
	/// <summary>
	/// What to do at the end of the tween.
	/// </summary>

	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
