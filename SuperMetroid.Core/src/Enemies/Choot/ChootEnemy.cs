/*
 * Declares Choot actions, off-screen cue kinds, five falling-path variants and three segments, all
 * numbered from zero.
 */
namespace SuperMetroid.Core.Enemies.Choot;

public enum ChootAction
{
	WaitingForSamus,
	PreparingJump,
	Jumping,
	Falling
}

internal enum ChootCueKind
{
	ProcessOffScreen,
	StopProcessingOffScreen
}

internal enum ChootFallingPath
{
	Normal,
	Wide,
	VeryWide,
	Slow,
	VerySlow
}

internal enum ChootSegment
{
	Idle,
	Jumping,
	Falling
}
