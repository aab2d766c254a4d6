/*
 * Maps each access-floor draw and each crumble stage to a block shape; every shape is a rectangle
 * of air, 4 by 1 for a single row and 4 by 6 for the whole floor.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Tourian;

/// <summary>
/// Block shapes drawn by Tourian's access-floor objects; every crumble stage and the
/// cleared floor leave open air behind.
/// </summary>
internal static partial class TourianAccessObjectDrawDefinitions
{
    private static readonly RoomBlockShape OpenRow = RoomBlockShapes.Rectangle(new (4, 1), RoomCollisionType.Air);
    private static readonly RoomBlockShape ClearedFloor = RoomBlockShapes.Rectangle(new (4, 6), RoomCollisionType.Air);

    internal static readonly IReadOnlyDictionary<TourianAccessDraw, RoomBlockShape> Shapes =
        new Dictionary<TourianAccessDraw, RoomBlockShape>
        {
            [TourianAccessDraw.Clear] = ClearedFloor,
            [TourianAccessDraw.EmptyRow] = OpenRow
        };

    /// <summary>
    /// Rock, Pieces and Dust all share OpenRow, so a row's collision is air from its first crumble
    /// frame on and the later stages leave it unchanged.
    /// </summary>
    internal static readonly IReadOnlyDictionary<BlockBreakupStage, RoomBlockShape> CrumbleShapes =
        new Dictionary<BlockBreakupStage, RoomBlockShape>
        {
            [BlockBreakupStage.Rock] = OpenRow,
            [BlockBreakupStage.Pieces] = OpenRow,
            [BlockBreakupStage.Dust] = OpenRow
        };
}
