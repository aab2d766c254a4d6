/*
 * Lists Boyon phases, cue kinds and segments; the default BoyonPhase is DerivingArc, value 0.
 */
namespace SuperMetroid.Core.Enemies.Boyon;

public enum BoyonPhase
{
	DerivingArc,
	Resting,
	Rising,
	Falling,
	Landed
}

internal enum BoyonCueKind
{
	ProcessOffScreen,
	PlayBounceSound,
	StopProcessingOffScreen
}

internal enum BoyonSegment
{
	Idle,
	IdleRest,
	Bouncing,
	BouncingStar
}
