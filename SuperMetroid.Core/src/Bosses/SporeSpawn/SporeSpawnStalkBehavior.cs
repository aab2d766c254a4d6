/*
 * Stalk projectile behavior whose shot animation is the ceiling animation for the stalk segment,
 * built from the given spawner behavior.
 */
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

internal sealed partial class SporeSpawnStalkBehavior(SporeSpawnSpawnerBehavior spawners) : EnemyProjectileBehavior
{
    private SporeSpawnSpawnerBehavior spawners = spawners;

    internal SporeSpawnCeilingAnimation Pose() =>
        new(spawners, SporeSpawnCeilingSegment.Stalk);

    /// <summary>
    /// Delegates to Pose, so each call creates a fresh animation object.
    /// </summary>
    internal override EnemyProjectileAnimation ShotAnimation() => Pose();
}
