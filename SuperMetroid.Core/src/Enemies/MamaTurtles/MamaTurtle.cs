/*
 * Declares mama turtle cue kinds, thirteen actions and six segments, all zero-based.
 */
namespace SuperMetroid.Core.Enemies.MamaTurtles;

internal enum MamaTurtleCueKind
{
	EnterShell,
	PlaySpinningSound
}

public enum MamaTurtleAction
{
	Placed,
	PlacedAndWoken,
	Idle,
	Asleep,
	Woken,
	LeavingShell,
	EnteringShell,
	RisingToHover,
	Hovering,
	RisingToPeak,
	HoveringAtPeak,
	Falling,
	/// <summary>
	/// PlacedAsleep comes last, value 12, apart from Placed (0) and PlacedAndWoken (1).
	/// </summary>
	PlacedAsleep
}

internal enum MamaTurtleSegment
{
	Spinning,
	EnterShellLeft,
	Asleep,
	LeaveShellLeft,
	EnterShellRight,
	LeaveShellRight
}
