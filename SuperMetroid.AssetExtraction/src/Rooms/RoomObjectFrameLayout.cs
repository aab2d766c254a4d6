using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// One manifest entry — object identity plus its shared ordered runs. The only cells an entry
/// carries are its runs'; nothing restates them.
/// </summary>
[StateGraph("SuperMetroid.AssetExtraction.Rooms.RoomObjectFrameLayout")]
internal readonly partial record struct RoomObjectFrameLayout(RoomObjectDraw Draw, ReadOnlyMemory<RoomObjectDrawLists.Run> Runs)
{
    /// <summary>
    /// Converts the shape's runs into shared draw-list runs, so an entry keeps no cells beyond its
    /// runs.
    /// </summary>
    internal static RoomObjectFrameLayout Of(RoomObjectDraw draw, RoomBlockShape shape, IReadOnlyList<RoomObjectShapeRun> runs) =>
        Of(RoomObjectDrawListExport.Runs(draw, shape, runs));

    /// <summary>The layout of one exported draw list: its draw and its runs as listed.</summary>
    internal static RoomObjectFrameLayout Of(RoomObjectDrawLists.DrawList list) => new(list.Draw, list.Runs);

    /// <summary>
    /// Where the run after <paramref name="run"/> starts, from the object's origin; after the last
    /// run it is the origin itself, which the cartridge stores as the list's terminating zero word.
    /// </summary>
    internal Offset16<RoomBlocks> NextStart(int run)
    {
        Ensure.BetweenInclusive(0, Runs.Length - 1, run, nameof(run));
        return run + 1 < Runs.Length ? Runs.Span[run + 1].Start : Offset16<RoomBlocks>.Zero;
    }

    /// <summary>Every cell any run keeps.</summary>
    internal HashSet<Offset16<RoomBlocks>> Cells()
    {
        // A set, so a cell covered by several runs or steps appears once; an entry with no runs
        // gives an empty set.
        HashSet<Offset16<RoomBlocks>> cells = [];
        foreach (RoomObjectDrawLists.Run run in Runs.Span)
        {
            for (int step = 0; step < run.Count; step++)
            {
                cells.Add(RoomObjectRuns.CellAt(run, step));
            }
        }

        return cells;
    }
}
