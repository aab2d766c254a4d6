/*
 * Declares the dead Sidehopper's nine actions and its two layouts; the defaults are
 * AliveWaitForCamera and BabyMetroidVictim.
 */
namespace SuperMetroid.Core.Enemies.Corpses;

public enum DeadSidehopperAction
{
	AliveWaitForCamera,
	ActivatedMovement,
	Landing,
	BeginPostLandingDelay,
	PostLandingDelay,
	Draining,
	WaitForSamusCollision,
	PreRotDelay,
	Rotting
}

public enum DeadSidehopperLayout
{
	BabyMetroidVictim,
	AlreadyDead
}
