/*
 * Holds a spore projectile's state: its fixed drift direction and its current place along the
 * drift offset path.
 */
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

internal sealed partial class SporeSpawnSporeState(HorizontalDirection drift) : EnemyProjectileState
{
    internal HorizontalDirection Drift { get; } = drift;

    /// <summary>
    /// Starts at the first offset of the shared drift path list.
    /// </summary>
    internal ListStep<Offset16<RoomPixels>> PathStep { get; set; } =
        ListStep<Offset16<RoomPixels>>.FirstOf(SporeSpawnProjectileDefinitions.Drift);
}
