/*
 * Two body projectile segments; FacingDown is 0, the default value.
 */
namespace SuperMetroid.Core.Enemies.YappingMaws;

internal enum YappingMawBodyProjectileSegment
{
    FacingDown,
    FacingUp
}
