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
	OnFloorIdle,
	OnFloorAttack,
	OnCeilingIdle,
	OnCeilingIdlePoses,
	OnCeilingAttack,
	Attacking,
	Ceiling,
	CeilingAttack,
	Closing,
	Destroyed,
	Floor,
	FloorAttack,
	Idle,
	Startup
}

public enum CacatacSpikeDirection
{
	/// <summary>
	/// Facing-up directions take 0 to 4 and facing-down 5 to 9, in matching left-to-right order.
	/// </summary>
	LeftFacingUp,
	UpLeft,
	Up,
	UpRight,
	RightFacingUp,
	LeftFacingDown,
	DownLeft,
	Down,
	DownRight,
	RightFacingDown,
	Left,
	LeftDown,
	Right,
	RightDown
}
