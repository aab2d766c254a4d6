using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

/// <summary>
/// Pairs a stalk place with the projectile spawned for it.
/// </summary>
internal sealed partial record SporeSpawnStalkLink(
    SporeSpawnStalkPlace Place,
    EnemyProjectile Projectile);
