/*
 * Declares Cacatac cue kinds, actions, mountings, segments and spike directions as zero-based
 * enums.
 */
namespace SuperMetroid.Core.Enemies.Cacatac;

internal enum CacatacCueKind
{
	PlaySpikeSound,
	RestorePatrol
}

public enum CacatacAction
{
	Patrolling,
	Stopped
}

internal enum CacatacMounting
{
	Ceiling,
	Floor
}

internal enum CacatacSegment
{
	Floor,
	FloorAttack,
	Ceiling,
	CeilingAttack
}

/// <summary>
/// Up directions are 0 to 4 and down directions 5 to 9 in matching order, so each down value is its
/// up counterpart plus 5.
/// </summary>
public enum CacatacSpikeDirection
{
	LeftFacingUp,
	UpLeft,
	Up,
	UpRight,
	RightFacingUp,
	LeftFacingDown,
	DownLeft,
	Down,
	DownRight,
	RightFacingDown
}
