/*
 * Gives every ceiling draw the same collision shape, a 2 by 2 rectangle of air blocks, so each
 * crumble stage sets the same cells to air.
 */
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

[StateGraphCatalog("SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingObjectDrawDefinitions")]
[StateGraph(typeof(SporeSpawnCeilingDraw), typeof(RoomBlockShape))]
internal static partial class SporeSpawnCeilingObjectDrawDefinitions
{
    private static readonly RoomBlockShape OpenedCeiling = RoomBlockShapes.Rectangle(
        new Extent16<RoomBlocks>(2, 2),
        RoomCollisionType.Air);

    /// <summary>
    /// The table is built from all enum values, so a lookup for any defined draw finds a shape.
    /// </summary>
    internal static readonly Dictionary<SporeSpawnCeilingDraw, RoomBlockShape> Shapes = Enum.GetValues<SporeSpawnCeilingDraw>()
        .ToDictionary(draw => draw, _ => OpenedCeiling);
}
