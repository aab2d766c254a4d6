/*
 * Declares Nuclear Waffle actions and its body and projectile segments.
 */
namespace SuperMetroid.Core.Enemies.Nuclear;

public enum NuclearWaffleAction
{
	Waiting,
	Sweeping
}

internal enum NuclearWaffleSegment
{
	BodyLoop
}

internal enum NuclearWaffleProjectileSegment
{
	Churning
}
