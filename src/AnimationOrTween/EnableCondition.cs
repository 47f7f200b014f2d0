/*
 * Two choices: zero does nothing, one enables the target and then plays.
 */
namespace AnimationOrTween

{
	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
	}
}
