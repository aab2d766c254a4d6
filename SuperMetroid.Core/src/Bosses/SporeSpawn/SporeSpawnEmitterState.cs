/*
 * Holds one emitter projectile's state: a drift direction and the owning Spore Spawn state, both
 * fixed at construction, plus a countdown kept with them.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

internal sealed partial class SporeSpawnEmitterState : EnemyProjectileState
{
    public SporeSpawnEmitterState(SporeSpawnEnemyState sporeSpawn,
        HorizontalDirection drift)
    {
        Drift = drift;
        SporeSpawn = sporeSpawn;
    }

    internal HorizontalDirection Drift { get; }
    internal SporeSpawnEnemyState SporeSpawn { get; }

    /// <summary>
    /// Unlike Drift and SporeSpawn, this countdown can be replaced after construction.
    /// </summary>
    internal WrappingCountdown ReleaseWait { get; set; }
}
