using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Values are looked up on every read and never cached, so a change to the projectile family table
/// changes them here too.
/// </summary>
internal static partial class MotherBrainAttackDamage
{
    /// <summary>
    /// Damage comes from the enemy-projectile family table; these references remain as
    /// named Mother Brain constants.
    /// </summary>
    internal static int OnionRing => EnemyProjectileKinds
        .Get(RoomEnemyProjectileKind.MotherBrainOnionRing).Damage;

    /// <inheritdoc cref="OnionRing"/>
    internal static int Bomb => EnemyProjectileKinds
        .Get(RoomEnemyProjectileKind.MotherBrainBomb).Damage;
}
