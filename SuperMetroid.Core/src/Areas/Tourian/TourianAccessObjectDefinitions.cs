/*
 * Builds the terrain-change table for Tourian's access floor: Clear opens the floor in one draw,
 * while Crumble plays four frames per row across CrumbleRows rows.
 */
using System.Collections.Generic;
using System.Linq;

namespace SuperMetroid.Core.Areas.Tourian;

using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

/// <summary>
/// Terrain changes for Tourian's access-corridor floor: it either crumbles away row by
/// row, or is cleared in a single draw.
/// </summary>
internal static partial class TourianAccessObjectDefinitions
{
    internal static readonly Position16<RoomBlocks> FloorBlock = new(6, 12);

    /// <summary>
    /// Six stacked 4-by-1 rows cover the same 4-by-6 area that Clear opens at once.
    /// </summary>
    internal const int CrumbleRows = 6;
    internal const int CrumbleFrameDuration = 4;

    private static readonly Offset16<RoomBlocks> NextRow = new(0, 1);

    /// <summary>
    /// Crumble's first row starts at a zero offset, and Repeat supplies five NextRow offsets for
    /// rows two to six; 6 rows × 4 frames give 24 frames, lasting 24 × 4 = 96 in all.
    /// </summary>
    internal static readonly IdentityTable<TourianAccessFloor, TerrainChange> Floors =
        new(new Dictionary<TourianAccessFloor, TerrainChange>
        {
            [TourianAccessFloor.Clear] = TerrainChange.DrawnOnce(TourianAccessDraws.Family.Of(TourianAccessDraw.Clear)),
            [TourianAccessFloor.Crumble] = new TerrainChange(
                1,
                [
                    .. CrumbleRow(Offset16<RoomBlocks>.Zero),
                    .. Enumerable.Repeat(NextRow, CrumbleRows - 1).SelectMany(CrumbleRow)
                ])
        });

    /// <summary>
    /// Only the first frame takes moveBefore, so each row shifts the draw position once and its
    /// later frames redraw at that spot.
    /// </summary>
    private static TerrainChangeFrame[] CrumbleRow(Offset16<RoomBlocks> moveBefore) =>
    [
        new TerrainChangeFrame(TourianAccessDraws.Crumble(BlockBreakupStage.Rock), CrumbleFrameDuration, moveBefore, null),
        new TerrainChangeFrame(TourianAccessDraws.Crumble(BlockBreakupStage.Pieces), CrumbleFrameDuration, default, null),
        new TerrainChangeFrame(TourianAccessDraws.Crumble(BlockBreakupStage.Dust), CrumbleFrameDuration, default, null),
        new TerrainChangeFrame(TourianAccessDraws.Family.Of(TourianAccessDraw.EmptyRow), CrumbleFrameDuration, default, null)
    ];
}
