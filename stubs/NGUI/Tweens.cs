// Replacement for the NGUI 3 tweens the scripts use: an enabled tween moves its transform from 'from' to 'to' and then disables itself.
using System;
using AnimationOrTween;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	float factor;
	Direction direction = Direction.Forward;

	public void Play ()
	{
		Play(Direction.Forward);
	}

	public void PlayReverse ()
	{
		Play(Direction.Reverse);
	}

	void Play (Direction dir)
	{
		direction = dir;
		enabled = true;
	}

	void Update ()
	{
		factor = Math.Max(0f, Math.Min(1f, factor + (int)direction * Time.deltaTime / duration));
		Sample(factor);
		if (factor == (direction == Direction.Forward ? 1f : 0f))
			enabled = false;
	}

	protected abstract void Sample (float factor);
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void Sample (float factor)
	{
		transform.localPosition = from + (to - from) * factor;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = new Vector3(1f, 1f, 1f), to = new Vector3(1f, 1f, 1f);

	protected override void Sample (float factor)
	{
		transform.localScale = from + (to - from) * factor;
	}
}
