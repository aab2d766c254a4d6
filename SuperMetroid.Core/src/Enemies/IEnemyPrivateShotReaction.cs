/*
 * Reports whether the implementer owns the handling of a given reaction.
 */
namespace SuperMetroid.Core.Enemies;

internal interface IEnemyPrivateShotReaction
{
    bool OwnsPrivateShotReaction(EnemyReaction reaction);
}
