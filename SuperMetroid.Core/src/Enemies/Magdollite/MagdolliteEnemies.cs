/*
 * Declares Magdollite head, body, overlay and lava enums for actions, cue kinds and segments, plus
 * rise stages, glow colours and member selectors. Rise stages and body pillar segments are both
 * counted in pillar segments but are offset by one. The head and overlay segments each list a left
 * run followed by a matching right run.
 */
namespace SuperMetroid.Core.Enemies.Magdollite;

public enum MagdolliteBodyAction
{
	Dormant,
	Released,
	Rising,
	HoldingAtApex,
	Falling
}

/// <summary>
/// Setup is 0, so each later stage's value equals its segment count, from OneSegment (1) to
/// EightSegments (8).
/// </summary>
public enum MagdolliteRiseStage
{
	Setup,
	OneSegment,
	TwoSegments,
	ThreeSegments,
	FourSegments,
	FiveSegments,
	SixSegments,
	SevenSegments,
	EightSegments
}

/// <summary>
/// Pillar values run 0 to 7, one below the matching rise stage: OneSegmentPillar is 0, while
/// OneSegment is 1.
/// </summary>
internal enum MagdolliteBodySegment
{
	OneSegmentPillar,
	TwoSegmentPillar,
	ThreeSegmentPillar,
	FourSegmentPillar,
	FiveSegmentPillar,
	SixSegmentPillar,
	SevenSegmentPillar,
	EightSegmentPillar
}

public enum MagdolliteGlow
{
	OnBrightestColour,
	OnDarkestColour,
	OnSecondDarkestColour,
	OnSecondBrightestColour
}

internal enum MagdolliteGlowSegment
{
	Glowing
}

public enum MagdolliteHeadAction
{
	Waiting,
	WaitingForAttackAnimation,
	Submerged,
	WaitingForBodyLanding,
	ArmLanded,
	WaitingForReturnAnimation,
	Surfaced
}

internal enum MagdolliteHeadCueKind
{
	FinishEmerge,
	FinishSubmerge,
	RestoreOrigins,
	SinkAndShowParts,
	SurfaceAndHideParts
}

/// <summary>
/// Left segments are 0 to 6 and right 7 to 13, so a right segment is its left counterpart plus 7.
/// </summary>
internal enum MagdolliteHeadSegment
{
	LeftIdle,
	LeftSubmerge,
	LeftRaisePillar,
	LeftPillarRaised,
	LeftEmerge,
	LeftLowerPillar,
	LeftSurfacing,
	RightIdle,
	RightSubmerge,
	RightRaisePillar,
	RightPillarRaised,
	RightEmerge,
	RightLowerPillar,
	RightSurfacing
}

internal enum MagdolliteLavaCueKind
{
	Delete,
	SpawnDrops
}

internal enum MagdolliteLavaSegment
{
	Left,
	Right,
	Shot
}

internal enum MagdolliteMember
{
	Head,
	Body,
	Overlay
}

public enum MagdolliteOverlayAction
{
	WaitingForAttack,
	WaitingForThrowAnimation,
	Thrown,
	TrackingRisingBody,
	TrackingFallingBody
}

internal enum MagdolliteOverlayCueKind
{
	FinishThrow,
	SpawnLava,
	StartCooldown
}

/// <summary>
/// PillarCap, value 6, comes after the three left and three right throw segments.
/// </summary>
internal enum MagdolliteOverlaySegment
{
	LeftThrow,
	LeftLavaFling,
	LeftThrowFinish,
	RightThrow,
	RightLavaFling,
	RightThrowFinish,
	PillarCap
}
