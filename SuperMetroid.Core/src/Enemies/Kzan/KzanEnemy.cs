/*
 * Declares Kzan's four fall and rise actions and its single Idle segment.
 */
namespace SuperMetroid.Core.Enemies.Kzan;

public enum KzanAction
{
	WaitingToFall,
	Falling,
	WaitingToRise,
	Rising
}

internal enum KzanSegment
{
	Idle
}
