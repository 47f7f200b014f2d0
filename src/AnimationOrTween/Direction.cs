/*
 * Three play directions, stored as -1, 0 and 1 for reverse, toggle and forward.
 */
namespace AnimationOrTween

{
	public enum Direction { Reverse = -1, Toggle = 0, Forward = 1, }
}
