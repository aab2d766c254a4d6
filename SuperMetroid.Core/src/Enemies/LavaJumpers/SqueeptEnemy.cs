/*
 * Declares Squeept actions and the Norfair lava jumper cue kinds and four segments, numbered from
 * zero.
 */
namespace SuperMetroid.Core.Enemies.LavaJumpers;

public enum SqueeptAction
{
	BeginJump,
	RiseBeforeAnimationSwitch,
	MoveUntilAnimationSignal,
	Flipped,
	FallBackIntoLava
}

internal enum NorfairLavaJumperCueKind
{
	FinishAnimation,
	VerticalMoveDone
}

internal enum NorfairLavaJumperSegment
{
	Hidden,
	Jump,
	Follower,
	FollowerFlickering
}
