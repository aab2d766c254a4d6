/*
 * Looks up a hitbox contact for a probe and returns a nullable result.
 */
namespace SuperMetroid.Core.Enemies;

internal interface IEnemyFrameHitboxes
{
    EnemyHitboxContact? FindHitboxReaction(EnemyHitboxProbe probe);
}
