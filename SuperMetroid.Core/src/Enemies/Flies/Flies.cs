/*
 * Declares three fly actions and the single Flight segment.
 */
namespace SuperMetroid.Core.Enemies.Flies;

public enum FlyAction
{
	Circling,
	AttackSamus,
	Retreat
}

internal enum FlySegment
{
	Flight
}
