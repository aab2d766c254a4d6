/*
 * Declares baby turtle actions, cue kinds and segments, each numbered from zero.
 */
namespace SuperMetroid.Core.Enemies.MamaTurtles;

public enum BabyTurtleAction
{
	CrawlingNotCarryingSamus,
	HidingCarryingSamus,
	HidingNotCarryingSamus,
	SpinningUnstoppable,
	SpinningStoppable,
	CrawlingCarryingSamus
}

internal enum BabyTurtleCueKind
{
	Crawl,
	LeaveShell,
	LeftShell,
	LoopOrTurnAround,
	PlaySpinningSound,
	SetSpinningStoppable
}

/// <summary>
/// CrawlingRight is CrawlingLeft plus 5, but HidingRight is HidingLeft plus 4, so left and right
/// members have no fixed offset.
/// </summary>
internal enum BabyTurtleSegment
{
	CrawlingLeft,
	CrawlingLeftLegsTrailing,
	Spinning,
	HidingLeft,
	LeaveShell,
	CrawlingRight,
	CrawlingRightLegsTrailing,
	HidingRight
}
