/*
 * Handles bombs in three calls: two Try methods that return a bool, and one that produces the
 * common damage reaction.
 */
namespace SuperMetroid.Core.Enemies;

internal interface IEnemyBombReaction
{
    bool TryReactToBomb(EnemyBombContext context);
    bool TryReplaceCommonBombDamage(EnemyBombContext context);
    EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context);
}
