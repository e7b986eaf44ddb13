// Small working replacement for the parts of the NGUI plug-in that src/ calls: tweens that play
// forward and back over time, and the widgets the scripts set. Written from src/'s callers.
using AnimationOrTween;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;

	// Where the tween stands, from 0 (its start) to 1 (its end).
	float factor;
	bool playing;

	public Direction direction { get; private set; } = Direction.Forward;

	public void PlayForward() => Play(Direction.Forward);

	public void PlayReverse() => Play(Direction.Reverse);

	void Play(Direction playDirection)
	{
		direction = playDirection;
		playing = true;
	}

	protected void Update()
	{
		if (!playing)
		{
			return;
		}
		factor = Mathf.Clamp(factor + (int)direction * Time.deltaTime / duration, 0, 1);
		Apply(factor);
		playing = factor != (direction == Direction.Forward ? 1 : 0);
	}

	protected abstract void Apply(float factor);
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void Apply(float factor) => transform.localPosition = from + (to - from) * factor;
}

// from and to are Euler angles.
public class TweenRotation : UITweener
{
	public Vector3 from, to;

	protected override void Apply(float factor) => transform.localRotation = Quaternion.Euler(from + (to - from) * factor);
}

public class TweenAlpha : UITweener
{
	public float from = 1f, to = 1f;

	// The alpha the tween gives its widget.
	public float value = 1f;

	protected override void Apply(float factor) => value = from + (to - from) * factor;
}

public class UITexture : MonoBehaviour
{
	public Texture mainTexture { get; set; }
}

public class UIPanel : MonoBehaviour
{
	public Vector2 clipOffset { get; set; }
}

// The scripts only switch it on and off.
public class UIDragScrollView : MonoBehaviour
{
}
