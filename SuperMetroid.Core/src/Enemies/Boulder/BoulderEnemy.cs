/*
 * Enumerates boulder actions, impact outcomes and left or right segments, each zero-based.
 */
namespace SuperMetroid.Core.Enemies.Boulder;

public enum BoulderAction
{
	WaitingForSamus,
	InitialFall,
	Rebound,
	Falling,
	Rolling,
	Inert
}

internal enum BoulderImpact
{
	BouncesOn,
	Breaks
}

internal enum BoulderSegment
{
	Left,
	Right
}
