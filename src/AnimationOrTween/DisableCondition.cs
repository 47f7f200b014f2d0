/*
 * Whether to disable after reversing, after forward play, or never; the values match Direction.
 */
namespace AnimationOrTween

{
	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
