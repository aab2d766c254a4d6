/*
 * Declares morph ball eye actions, beam phases, segments and mount sides.
 */
namespace SuperMetroid.Core.Enemies.MorphBallEye;

public enum MorphBallEyeAction
{
	WaitForSamus,
	Activating,
	Active,
	Deactivating
}

public enum MorphBallEyeBeamPhase
{
	PendingInitialization,
	Widening,
	Full,
	Deactivating
}

/// <summary>
/// Deactivating and closed segments take 0 to 3, activating segments 4 and 5, and the four mount
/// segments 6 to 9.
/// </summary>
internal enum MorphBallEyeSegment
{
	FacingRightDeactivating,
	FacingRightClosed,
	FacingLeftDeactivating,
	FacingLeftClosed,
	FacingRightActivating,
	FacingLeftActivating,
	MountFacingRight,
	MountFacingDown,
	MountFacingLeft,
	MountFacingUp
}

internal enum MorphBallEyeMountSide
{
	Left,
	Right,
	Above,
	Below
}
