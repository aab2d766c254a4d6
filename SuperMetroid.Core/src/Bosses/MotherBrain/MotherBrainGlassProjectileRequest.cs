/*
 * Wraps one Mother Brain glass shard as a room-object projectile request, and spawning it hands
 * the request to its own spawner.
 */
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal sealed partial record MotherBrainGlassProjectileRequest(
    MotherBrainGlassShard Shard,
    Position16<RoomBlocks> RoomObjectBlock,
    IMotherBrainGlassShardSpawner Spawner)
    : RoomObjectProjectileRequest(RoomObjectBlock)
{
    internal override void Spawn()
    {
        // Passes itself, so the spawner gets the Shard and RoomObjectBlock together.
        Spawner.SpawnMotherBrainGlassProjectile(this);
    }
}
