/*
 * Maps each stage of the Mother Brain glass to a block shape: a set of cells given as offsets from
 * an anchor cell, each paired with the collision type for that cell. The shapes are built once by
 * static field initializers, and two of them are composed from a shared outer-column shape through
 * RoomBlockShapes.Joined. Callers reach the shapes only through the Shapes dictionary, indexed by
 * a MotherBrainGlassDraw value. Every offset stays within -3 to 0 on the first axis and 0 to 3 on
 * the second, a 4-by-4 footprint.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Rooms.RoomObjects;
using RoomCollisionType = SuperMetroid.Core.Rooms.LevelData.RoomCollisionType;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal static partial class MotherBrainGlassObjectDrawDefinitions
{
    /// <summary>
    /// Only the anchor cell, so this stage touches no other block.
    /// </summary>
    private static readonly RoomBlockShape Intact =
        new([
            new RoomBlockShapeCell(new(0, 0), RoomCollisionType.ShootableBlock),
        ]);

    /// <summary>
    /// Besides the anchor, this sets three cells below it in column 0 and two cells in column -1,
    /// using extension types rather than solid blocks. It is shared by two stages.
    /// </summary>
    private static readonly RoomBlockShape DamagedPane =
        new([
            new RoomBlockShapeCell(new(0, 0), RoomCollisionType.ShootableBlock),
            new RoomBlockShapeCell(new(0, 1), RoomCollisionType.VerticalExtension),
            new RoomBlockShapeCell(new(0, 2), RoomCollisionType.VerticalExtension),
            new RoomBlockShapeCell(new(0, 3), RoomCollisionType.HorizontalExtension),
            new RoomBlockShapeCell(new(-1, 1), RoomCollisionType.VerticalExtension),
            new RoomBlockShapeCell(new(-1, 2), RoomCollisionType.VerticalExtension),
        ]);

    /// <summary>
    /// Unlike DamagedPane, this turns cells (0,1) and (0,2) to Air and leaves out the column -1
    /// cells.
    /// </summary>
    private static readonly RoomBlockShape GivingWayPane =
        new([
            new RoomBlockShapeCell(new(0, 0), RoomCollisionType.ShootableBlock),
            new RoomBlockShapeCell(new(0, 1), RoomCollisionType.Air),
            new RoomBlockShapeCell(new(0, 2), RoomCollisionType.Air),
        ]);

    /// <summary>
    /// This fills column -3 with solid blocks in rows 0 to 3 and adds rows 1 and 2 in column -2.
    /// </summary>
    private static readonly RoomBlockShape FirstShiftedPane =
        new([
            new RoomBlockShapeCell(new(0, 0), RoomCollisionType.ShootableBlock),
            new RoomBlockShapeCell(new(-3, 0), RoomCollisionType.SolidBlock),
            new RoomBlockShapeCell(new(-3, 1), RoomCollisionType.SolidBlock),
            new RoomBlockShapeCell(new(-3, 2), RoomCollisionType.SolidBlock),
            new RoomBlockShapeCell(new(-3, 3), RoomCollisionType.SolidBlock),
            new RoomBlockShapeCell(new(-2, 1), RoomCollisionType.SolidBlock),
            new RoomBlockShapeCell(new(-2, 2), RoomCollisionType.SolidBlock),
        ]);

    /// <summary>
    /// This matches FirstShiftedPane except that cell (-3,0) is missing, so that cell is no longer
    /// set at this stage.
    /// </summary>
    private static readonly RoomBlockShape SecondShiftedPane =
        new([
            new RoomBlockShapeCell(new(0, 0), RoomCollisionType.ShootableBlock),
            new RoomBlockShapeCell(new(-3, 1), RoomCollisionType.SolidBlock),
            new RoomBlockShapeCell(new(-3, 2), RoomCollisionType.SolidBlock),
            new RoomBlockShapeCell(new(-3, 3), RoomCollisionType.SolidBlock),
            new RoomBlockShapeCell(new(-2, 1), RoomCollisionType.SolidBlock),
            new RoomBlockShapeCell(new(-2, 2), RoomCollisionType.SolidBlock),
        ]);

    /// <summary>
    /// This clears rows 1 and 2 of column -3 to Air, which the two shifted shapes above had set as
    /// solid.
    /// </summary>
    private static readonly RoomBlockShape EmptyingShiftedPane =
        new([
            new RoomBlockShapeCell(new(0, 0), RoomCollisionType.ShootableBlock),
            new RoomBlockShapeCell(new(-3, 1), RoomCollisionType.Air),
            new RoomBlockShapeCell(new(-3, 2), RoomCollisionType.Air),
        ]);

    /// <summary>
    /// Static initializers run in textual order, so this must stay above FirstShatter and
    /// SecondShatter. If it were moved below them, they would join a null shape.
    /// </summary>
    private static readonly RoomBlockShape ShatteredOuterColumns =
        new([
            new RoomBlockShapeCell(new(0, 0), RoomCollisionType.ShootableBlock),
            new RoomBlockShapeCell(new(0, 1), RoomCollisionType.Air),
            new RoomBlockShapeCell(new(0, 2), RoomCollisionType.Air),
            new RoomBlockShapeCell(new(0, 3), RoomCollisionType.HorizontalExtension),
            new RoomBlockShapeCell(new(-3, 0), RoomCollisionType.SolidBlock),
            new RoomBlockShapeCell(new(-3, 1), RoomCollisionType.Air),
            new RoomBlockShapeCell(new(-3, 2), RoomCollisionType.Air),
            new RoomBlockShapeCell(new(-3, 3), RoomCollisionType.SolidBlock),
        ]);

    /// <summary>
    /// The added cells sit only in columns -2 and -1, so they never overlap the cells of
    /// ShatteredOuterColumns in columns 0 and -3.
    /// </summary>
    private static readonly RoomBlockShape FirstShatter =
        RoomBlockShapes.Joined(
            ShatteredOuterColumns,
            new([
                new RoomBlockShapeCell(new(-2, 1), RoomCollisionType.VerticalExtension),
                new RoomBlockShapeCell(new(-2, 2), RoomCollisionType.VerticalExtension),
                new RoomBlockShapeCell(new(-1, 1), RoomCollisionType.VerticalExtension),
                new RoomBlockShapeCell(new(-1, 2), RoomCollisionType.VerticalExtension),
            ]));

    /// <summary>
    /// This also fills rows 0 and 3 of the two inner columns, where FirstShatter covers only rows 1
    /// and 2.
    /// </summary>
    private static readonly RoomBlockShape SecondShatter =
        RoomBlockShapes.Joined(
            ShatteredOuterColumns,
            new([
                new RoomBlockShapeCell(new(-2, 0), RoomCollisionType.HorizontalExtension),
                new RoomBlockShapeCell(new(-2, 1), RoomCollisionType.VerticalExtension),
                new RoomBlockShapeCell(new(-2, 2), RoomCollisionType.VerticalExtension),
                new RoomBlockShapeCell(new(-2, 3), RoomCollisionType.VerticalExtension),
                new RoomBlockShapeCell(new(-1, 0), RoomCollisionType.HorizontalExtension),
                new RoomBlockShapeCell(new(-1, 1), RoomCollisionType.VerticalExtension),
                new RoomBlockShapeCell(new(-1, 2), RoomCollisionType.VerticalExtension),
                new RoomBlockShapeCell(new(-1, 3), RoomCollisionType.VerticalExtension),
            ]));

    /// <summary>
    /// The arguments (-3, 0) and (4, 4) match the 4-by-4 footprint that the other shapes draw
    /// within. Air here also replaces the ShootableBlock that every other shape keeps at (0,0).
    /// </summary>
    private static readonly RoomBlockShape Gone =
        RoomBlockShapes.Rectangle(
            new(-3, 0),
            new(4, 4),
            RoomCollisionType.Air);

    /// <summary>
    /// This must come after all the shape fields, because it reads them as it is built. PaneCracked
    /// and PaneCrackedThrough share one instance, and so do RimGone and Cleared, so each pair has
    /// the same collision cells.
    /// </summary>
    internal static readonly Dictionary<MotherBrainGlassDraw, RoomBlockShape> Shapes = new()
    {
        [MotherBrainGlassDraw.Intact] = Intact,
        [MotherBrainGlassDraw.PaneCracked] = DamagedPane,
        [MotherBrainGlassDraw.PaneCrackedThrough] = DamagedPane,
        [MotherBrainGlassDraw.PaneTransition] = GivingWayPane,
        [MotherBrainGlassDraw.PaneShifted] = FirstShiftedPane,
        [MotherBrainGlassDraw.PaneShiftedCrumbling] = SecondShiftedPane,
        [MotherBrainGlassDraw.PaneShiftedEmptying] = EmptyingShiftedPane,
        [MotherBrainGlassDraw.RimBuckling] = FirstShatter,
        [MotherBrainGlassDraw.RimBursting] = SecondShatter,
        [MotherBrainGlassDraw.RimGone] = Gone,
        [MotherBrainGlassDraw.Cleared] = Gone,
    };
}
