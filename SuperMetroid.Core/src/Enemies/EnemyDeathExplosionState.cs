using SuperMetroid.Core.Enemies.Deaths;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// A death explosion's state: the enemy it killed, which a respawn brings back, and the occupant
/// whose definition's drops the explosion rolls when it turns into a pickup.
/// </summary>
internal sealed partial class EnemyDeathExplosionState : EnemyDeathAndDropState, IStateGraphNode
{
    internal EnemyDeathExplosionState(KilledEnemy killedEnemy, RoomEnemyOccupant? dropper)
    {
        KilledEnemy = Ensure.NotNull(killedEnemy, nameof(killedEnemy));
        Dropper = dropper;
    }

    internal KilledEnemy KilledEnemy { get; }

    /// <summary>Null when no occupant was left to roll drops for.</summary>
    internal RoomEnemyOccupant? Dropper { get; }
}
