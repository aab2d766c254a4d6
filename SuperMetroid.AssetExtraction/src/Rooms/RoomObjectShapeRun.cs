/*
 * Builds room-object frame draw lists out of straight runs of cells. Arrangement and Line produce
 * the runs for the standard block layouts. DrawList walks every cell of every run and checks that
 * the runs write each cell of the frame's block shape exactly once. Only then does it pass the
 * runs to the draw-list export, and Layout wraps that result as a frame layout.
 */
using System;
using System.Collections.Generic;

using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>A straight run of cells.</summary>
internal readonly partial record struct RoomObjectShapeRun(
        Offset16<RoomBlocks> Start,
        RoomObjectRunDirection Direction,
        int Count)
{
    internal static RoomObjectShapeRun Row(Offset16<RoomBlocks> start, int count) =>
            new(start, RoomObjectRunDirection.Horizontal, count);

    internal static RoomObjectShapeRun Column(Offset16<RoomBlocks> start, int count) =>
            new(start, RoomObjectRunDirection.Vertical, count);

    /// <summary>
    /// Steps along the second component for vertical runs and the first component otherwise. For
    /// example, Column((0,0), 2).CellAt(1) is (0,1), while Row((0,0), 2).CellAt(1) is (1,0).
    /// </summary>
    internal Offset16<RoomBlocks> CellAt(int cell) => Start +
            (Direction == RoomObjectRunDirection.Vertical ? new Offset16<RoomBlocks>(0, cell) : new Offset16<RoomBlocks>(cell, 0));

    internal static RoomObjectFrameLayout Layout(RoomObjectDraw draw, RoomBlockShape shape, params RoomObjectShapeRun[] runs) =>
            RoomObjectFrameLayout.Of(DrawList(draw, shape, runs));

    /// <summary>
    /// The checks run in run order and throw on the first problem, so nothing is exported for a
    /// frame whose runs do not match its shape.
    /// </summary>
    internal static RoomObjectDrawLists.DrawList DrawList(RoomObjectDraw draw, RoomBlockShape shape, params RoomObjectShapeRun[] runs)
    {
        var written = new HashSet<Offset16<RoomBlocks>>();
        foreach (var run in runs)
        {
            for (var i = 0; i < run.Count; i++)
            {
                var cell = run.CellAt(i);
                if (!shape.Covers(cell))
                {
                    throw new InvalidOperationException($"Frame {draw} writes cell {cell}, which its block shape does not cover.");
                }
                // HashSet.Add returns false for a cell already recorded, so overlapping runs, or
                // one run listed twice, throw here.
                if (!written.Add(cell))
                {
                    throw new InvalidOperationException($"Frame {draw} writes cell {cell} twice.");
                }
            }
        }
        // Every recorded cell is covered and distinct, so a count below the shape's size means
        // some cells were never written. For example, Horizontal runs against a four-cell square
        // shape write 2 cells and report 2 unwritten.
        if (written.Count != shape.Cells.Count)
        {
            throw new InvalidOperationException($"Frame {draw} leaves {shape.Cells.Count - written.Count} cells of its block shape unwritten.");
        }

        return RoomObjectDrawListExport.Runs(draw, shape, runs);
    }

    /// <summary>
    /// Square is two rows of two, at second component 0 and 1, forming a 2x2 square. Any
    /// arrangement not listed throws.
    /// </summary>
    internal static RoomObjectShapeRun[] Arrangement(BlockArrangement layout) => layout switch
    {
        BlockArrangement.Single => [Row(new Offset16<RoomBlocks>(0, 0), 1)],
        BlockArrangement.Horizontal => [Row(new Offset16<RoomBlocks>(0, 0), 2)],
        BlockArrangement.Vertical => [Column(new Offset16<RoomBlocks>(0, 0), 2)],
        BlockArrangement.Square => [Row(new Offset16<RoomBlocks>(0, 0), 2), Row(new Offset16<RoomBlocks>(0, 1), 2)],
        _ => throw new InvalidOperationException($"Undefined shot-block arrangement {layout}."),
    };

    /// <summary>
    /// Takes the run length from the shape's cell count and starts at the origin. DrawList
    /// therefore accepts the run only when the shape is a straight line from (0,0) along that axis.
    /// </summary>
    internal static RoomObjectShapeRun Line(Axis axis, RoomBlockShape shape) => axis switch
    {
        Axis.Horizontal => Row(new Offset16<RoomBlocks>(0, 0), shape.Cells.Count),
        Axis.Vertical => Column(new Offset16<RoomBlocks>(0, 0), shape.Cells.Count),
        _ => throw new ArgumentOutOfRangeException(nameof(axis), axis, "Undefined axis."),
    };
}
