/*
 * Builds the collision block shapes that the Chozo statue draw kinds write into a room, and maps
 * each draw kind to its shape in Shapes. The slope-access shapes are built from one table of runs.
 * Each run becomes a horizontal row of a single collision type, moved to its offset, and the rows
 * are joined into one shape. The opened and closed shapes therefore cover the same cells and
 * differ only in which collision type each run takes.
 */
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Chozo;

/// <summary>ROM draw lists for calcined Chozo statue objects.</summary>
internal static partial class ChozoStatueObjectDrawDefinitions
{
    private static readonly RoomBlockShape LowerNorfairClearedHand =
        new(new RoomBlockShapeCell(new Offset16<RoomBlocks>(0, 0), RoomCollisionType.Air));
    /// <summary>
    /// Each run gives its start offset, its length in blocks and two collision types, one for each
    /// state.
    /// </summary>
    private static readonly ChozoSlopeAccessRun[] SlopeAccessRuns =
    [
        new(new Offset16<RoomBlocks>(0, 0), 13, RoomCollisionType.Air, RoomCollisionType.SpikeBlock),
        new(new Offset16<RoomBlocks>(13, 0), 1, RoomCollisionType.Slope, RoomCollisionType.SolidBlock),
        new(new Offset16<RoomBlocks>(0, 5), 8, RoomCollisionType.Air, RoomCollisionType.SolidBlock),
        new(new Offset16<RoomBlocks>(8, 5), 1, RoomCollisionType.Slope, RoomCollisionType.SolidBlock),
        new(new Offset16<RoomBlocks>(5, 6), 2, RoomCollisionType.Air, RoomCollisionType.SolidBlock),
        new(new Offset16<RoomBlocks>(5, 7), 1, RoomCollisionType.Air, RoomCollisionType.SolidBlock),
        new(new Offset16<RoomBlocks>(5, 8), 1, RoomCollisionType.Slope, RoomCollisionType.SolidBlock)
    ];

    /// <summary>
    /// Static initializers run in text order, so SlopeAccessRuns must stay above these two fields
    /// and Shapes must stay below them, or the runs would still be null here.
    /// </summary>
    private static readonly RoomBlockShape SlopeAccessOpened = SlopeAccess(run => run.Opened);
    private static readonly RoomBlockShape SlopeAccessClosed = SlopeAccess(run => run.Closed);

    internal static readonly Dictionary<ChozoStatueDraw, RoomBlockShape> Shapes = new()
    {
        [ChozoStatueDraw.LowerNorfairClearedHand] = LowerNorfairClearedHand,
        [ChozoStatueDraw.ClearSlopeAccess] = SlopeAccessOpened,
        [ChozoStatueDraw.BlockSlopeAccess] = SlopeAccessClosed
    };

    /// <summary>
    /// For example, the run at (5, 6) with length 2 becomes a two-cell row of its chosen type,
    /// moved to (5, 6).
    /// </summary>
    private static RoomBlockShape SlopeAccess(Func<ChozoSlopeAccessRun, RoomCollisionType> collision) =>
        RoomBlockShapes.Joined(SlopeAccessRuns
            .Select(run => RoomBlockShapes.Moved(RoomBlockShapes.Row(run.Length, collision(run)), run.From))
            .ToArray());
}
