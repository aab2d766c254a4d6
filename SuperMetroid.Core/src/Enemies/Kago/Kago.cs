/*
 * Declares Kago speed segments and the bug projectile's cue kinds, segments and motions.
 */
namespace SuperMetroid.Core.Enemies.Kago;

internal enum KagoSegment
{
	Slow,
	Fast
}

internal enum KagoBugProjectileCueKind
{
	Delete,
	SpawnDrop,
	StartIdle,
	StartJump
}

internal enum KagoBugProjectileSegment
{
	Waiting,
	Landed,
	Falling,
	JumpStart,
	Shot
}

internal enum KagoBugMotion
{
	Waiting,
	Jumping,
	Falling
}
