namespace AnimationOrTween
{
	/// <summary>
	/// Direction animated tween will play as well as its current state.
	/// </summary>

	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
