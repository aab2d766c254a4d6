/*
 * Declares Dragon actions, a finish-attack cue, fireball and body segments, and the body and wing
 * parts.
 */
namespace SuperMetroid.Core.Enemies.Dragon;

public enum DragonAction
{
	WaitToRise,
	Rising,
	Attacking,
	AttackFinished,
	RestartingAttack,
	WaitToSink,
	Sinking
}

internal enum DragonCueKind
{
	FinishAttack
}

internal enum DragonFireballSegment
{
	RisingLeft,
	RisingRight,
	FallingLeft,
	FallingRight
}

/// <summary>
/// Within the idle-and-wings group and the attacking group, each facing-left member comes before
/// its facing-right one.
/// </summary>
internal enum DragonSegment
{
	IdleFacingLeft,
	WingsFacingLeft,
	IdleFacingRight,
	WingsFacingRight,
	AttackingFacingLeft,
	AttackingFacingRight
}

internal enum DragonPart
{
	Body,
	Wing
}
