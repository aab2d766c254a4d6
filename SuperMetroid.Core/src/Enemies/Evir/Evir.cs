/*
 * Declares Evir spit actions, body and projectile segments, cue kinds, and the member and
 * body-part selectors.
 */
namespace SuperMetroid.Core.Enemies.Evir;

public enum EvirSpitAction
{
	Idle,
	Moving,
	Regenerating
}

/// <summary>
/// Left body segments are 0 to 2 and right 3 to 5, in matching order; the projectile segments
/// follow from 6.
/// </summary>
internal enum EvirSegment
{
	BodyFacingLeft,
	ArmsFacingLeft,
	ArmsFoldedFacingLeft,
	BodyFacingRight,
	ArmsFacingRight,
	ArmsFoldedFacingRight,
	ProjectileIdle,
	ProjectileRegenerating,
	ProjectileRegrowing,
	ProjectileRegrown
}

internal enum EvirCueKind
{
	AdvanceRegenerationOffset,
	FinishRegeneration,
	PlaySpitSound,
	SetInitialRegenerationOffset
}

internal enum EvirMember
{
	Body,
	Arms,
	Spit
}

internal enum EvirBodyPart
{
	Body,
	Arms
}
