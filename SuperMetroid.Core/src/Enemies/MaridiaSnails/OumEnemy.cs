/*
 * Declares Oum actions, cue kinds, public segments and bounce phases.
 */
namespace SuperMetroid.Core.Enemies.MaridiaSnails;

public enum OumAction
{
	Idle,
	Rolling,
	Attacking,
	AttackFinished
}

internal enum OumCueKind
{
	AllowAttackRotation,
	DisallowAttackRotation,
	FinishAttack,
	PlaySplash
}

/// <summary>
/// Facing-left segments are 0 to 3 and facing-right segments 4 to 7, in matching order.
/// </summary>
public enum OumSegment
{
	FacingLeftIdle,
	FacingLeftAttacking,
	FacingLeftRollingForwards,
	FacingLeftRollingBackwards,
	FacingRightIdle,
	FacingRightAttacking,
	FacingRightRollingForwards,
	FacingRightRollingBackwards
}

public enum OumBouncePhase
{
	Falling,
	Rising
}
