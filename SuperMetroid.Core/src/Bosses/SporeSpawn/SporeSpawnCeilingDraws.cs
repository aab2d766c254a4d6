/*
 * Names the Spore Spawn ceiling draw family, whose shape for each draw frame comes from the
 * ceiling shape table.
 */
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

[StateGraphCatalog("SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingDraws")]
internal static partial class SporeSpawnCeilingDraws
{
    internal static RoomObjectDrawFamily<SporeSpawnCeilingDraw> Family { get; } = new(
        name: "Spore Spawn ceiling",
        shape: frame => RoomObjectDrawFamily<SporeSpawnCeilingDraw>.Defined(
            SporeSpawnCeilingObjectDrawDefinitions.Shapes,
            frame));
}
