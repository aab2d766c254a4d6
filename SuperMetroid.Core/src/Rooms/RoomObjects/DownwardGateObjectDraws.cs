/*
 * Maps each downward gate draw state to the block shape it takes up in a room. Gate states use a
 * one-block-wide, five-row column whose first rows from the anchor are solid and the rest air.
 * Trigger states use a solid block paired with a shootable neighbour. Family reads shapes through
 * Describe, which looks them up in a table built on first use.
 */
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal static partial class DownwardGateObjectDraws
{
    /// <summary>
    /// Carries the part a draw belongs to alongside its state and shape, so one lookup yields all
    /// three.
    /// </summary>
    internal readonly record struct Draw(DownwardGatePart Part, DownwardGateDraw Gate, RoomBlockShape Blocks);

    /// <summary>
    /// The family's selector keeps only the block shape from Describe's result.
    /// </summary>
    internal static RoomObjectDrawFamily<DownwardGateDraw> Family { get; } = new(
        "downward gate",
        gate => Describe(gate).Blocks);

    internal static Draw Describe(DownwardGateDraw gate) => Draws[gate];

    /// <summary>
    /// Solid block at the anchor with a shootable block one to its right; LeftTrigger mirrors this
    /// with the shootable block one to the left.
    /// </summary>
    private static readonly RoomBlockShape RightTrigger = new([
        new RoomBlockShapeCell(new(0, 0), RoomCollisionType.SolidBlock),
        new RoomBlockShapeCell(new(1, 0), RoomCollisionType.ShootableBlock),
    ]);

    private static readonly RoomBlockShape LeftTrigger = new([
        new RoomBlockShapeCell(new(0, 0), RoomCollisionType.SolidBlock),
        new RoomBlockShapeCell(new(-1, 0), RoomCollisionType.ShootableBlock),
    ]);

    /// <summary>
    /// Index n holds a column whose first n rows are solid, for n from 0 to 5, so ColumnDraw passes
    /// its row count straight in as the index; a count of 6 or more would fall outside the array.
    /// </summary>
    private static readonly RoomBlockShape[] Columns = Enumerable.Range(0, 6).Select(Column).ToArray();

    /// <summary>
    /// Filled on first read and cached in the property's backing field.
    /// </summary>
    private static IdentityTable<DownwardGateDraw, Draw> Draws => field ??=
        new IdentityTable<DownwardGateDraw, Draw>(new Dictionary<DownwardGateDraw, Draw>
        {
            [DownwardGateDraw.Open] = ColumnDraw(DownwardGateDraw.Open, 1),
            [DownwardGateDraw.QuarterLowered] = ColumnDraw(DownwardGateDraw.QuarterLowered, 2),
            [DownwardGateDraw.HalfLowered] = ColumnDraw(DownwardGateDraw.HalfLowered, 3),
            [DownwardGateDraw.ThreeQuartersLowered] = ColumnDraw(DownwardGateDraw.ThreeQuartersLowered, 4),
            [DownwardGateDraw.FullyLowered] = ColumnDraw(DownwardGateDraw.FullyLowered, 5),
            [DownwardGateDraw.Closed] = ColumnDraw(DownwardGateDraw.Closed, 5),
            [DownwardGateDraw.TriggerBlueLeft] = new(DownwardGatePart.LeftTrigger, DownwardGateDraw.TriggerBlueLeft, LeftTrigger),
            [DownwardGateDraw.TriggerBlueRight] = new(DownwardGatePart.RightTrigger, DownwardGateDraw.TriggerBlueRight, RightTrigger),
            [DownwardGateDraw.TriggerRedLeft] = new(DownwardGatePart.LeftTrigger, DownwardGateDraw.TriggerRedLeft, LeftTrigger),
            [DownwardGateDraw.TriggerRedRight] = new(DownwardGatePart.RightTrigger, DownwardGateDraw.TriggerRedRight, RightTrigger),
            [DownwardGateDraw.TriggerGreenLeft] = new(DownwardGatePart.LeftTrigger, DownwardGateDraw.TriggerGreenLeft, LeftTrigger),
            [DownwardGateDraw.TriggerGreenRight] = new(DownwardGatePart.RightTrigger, DownwardGateDraw.TriggerGreenRight, RightTrigger),
            [DownwardGateDraw.TriggerYellowLeft] = new(DownwardGatePart.LeftTrigger, DownwardGateDraw.TriggerYellowLeft, LeftTrigger),
            [DownwardGateDraw.TriggerYellowRight] = new(DownwardGatePart.RightTrigger, DownwardGateDraw.TriggerYellowRight, RightTrigger),
        });

    private static Draw ColumnDraw(DownwardGateDraw gate, int rows) =>
        new Draw(DownwardGatePart.Column, gate, Columns[rows]);

    /// <summary>
    /// Builds five cells at row offsets 0 to 4 from the anchor; for example, rows = 3 makes offsets
    /// 0, 1 and 2 solid and offsets 3 and 4 air.
    /// </summary>
    private static RoomBlockShape Column(int rows) => new(
        Enumerable.Range(0, 5)
            .Select(row => new RoomBlockShapeCell(
                new(0, row),
                row < rows ? RoomCollisionType.SolidBlock : RoomCollisionType.Air))
            .ToArray());
}
