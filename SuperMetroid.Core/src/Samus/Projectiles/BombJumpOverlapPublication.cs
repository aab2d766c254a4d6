/*
 * Two publication timings: Immediate is 0 and the default, and Deferred is 1.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

public enum BombJumpOverlapPublication
{
    Immediate,
    Deferred
}
