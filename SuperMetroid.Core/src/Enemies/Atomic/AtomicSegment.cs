/*
 * Names four segment values, numbered 0 to 3 in declaration order.
 */
namespace SuperMetroid.Core.Enemies.Atomic;

internal enum AtomicSegment
{
	UpRightTurning,
	UpLeftTurning,
	UpRightTurningBack,
	UpLeftTurningBack
}
