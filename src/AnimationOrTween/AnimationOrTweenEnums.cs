using UnityEngine;





namespace AnimationOrTween
{
	/// <summary>
	/// Direction a tween plays.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Values follow the sign of play: -1 backward, 0 toggle, 1 forward.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}


	/// <summary>
	/// Whether to disable the target after a tween has played in a given direction.
	/// </summary>

	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		/// <summary>
		/// Implicit values continue from -1 to 0 and 1, matching Direction's numbers.
		/// </summary>
		DoNotDisable,
		DisableAfterForward,
	}


	/// <summary>
	/// How a disabled target is handled when a tween is asked to play.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing,
		EnableThenPlay,
		IgnoreDisabledState,
	}
}
