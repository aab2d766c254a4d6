/*
 * Enumerations for the Ceres shaft outcome and sweep, and for steam actions, variants, cues and
 * segments.
 */
namespace SuperMetroid.Core.Areas.Ceres;

public enum CeresShaftOutcome
{
	Nothing,
	ElevatorTookSamus,
	/// <summary>
	/// None and LockedOut reuse the values of Nothing and ElevatorTookSamus, so each pair compares
	/// equal.
	/// </summary>
	None = Nothing,
	LockedOut = ElevatorTookSamus,
}

public enum CeresShaftSweep
{
	Forward,
	Backward
}

public enum CeresSteamAction
{
	HoldsItsPlace,
	ApplyRotatingElevatorOffset,
}

public enum CeresSteamVariant
{
	Up,
	Left,
	Down,
	Right,
	RotatingElevatorLeft,
	RotatingElevatorRight,
}

enum CeresSteamCueKind
{
	Appear,
	Vanish,
}

enum CeresSteamSegment
{
	Dormant,
	Resting,
	Puffing,
}
