/*
 * Lists the four bull actions; the default, value 0, is MovementDelay.
 */
namespace SuperMetroid.Core.Enemies.Bull;

public enum BullAction
{
	MovementDelay,
	TargetSamus,
	Accelerating,
	Decelerating
}

