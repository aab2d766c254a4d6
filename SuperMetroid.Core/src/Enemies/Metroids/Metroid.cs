/*
 * Declares Metroid movements, cue kinds and segments, and Mochtroid movement modes and segments.
 */
namespace SuperMetroid.Core.Enemies.Metroids;

public enum MetroidMovement
{
	Homing,
	ClosingOnSamus,
	AttachedToSamus,
	PowerBombEscape
}

internal enum MetroidCueKind
{
	PlayDrainingSound,
	PlayRandomCry
}

internal enum MetroidSegment
{
	ChasingSamus,
	ChasingCry,
	DrainingSamus
}

/// <summary>
/// NotTouchingSamus is zero, so it is the default mode.
/// </summary>
public enum MochtroidMovementMode
{
	NotTouchingSamus,
	TouchingSamus
}

internal enum MochtroidSegment
{
	FreeFlight,
	Attached
}
