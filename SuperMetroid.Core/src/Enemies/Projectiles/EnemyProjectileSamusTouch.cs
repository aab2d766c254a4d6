/*
 * Two outcomes of Samus touching an enemy projectile; KeepsAnimation is 0.
 */
namespace SuperMetroid.Core.Enemies.Projectiles;

internal enum EnemyProjectileSamusTouch
{
    KeepsAnimation,
    StartsTouchReaction
}
