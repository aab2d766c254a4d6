/*
 * Builds draw lists for export: either one run per shape run, with each cell filled by the shape's
 * collision at that cell, or a single given run at the origin.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

using System.IO;
namespace SuperMetroid.AssetExtraction.Rooms;
internal static partial class RoomObjectDrawListExport {
    internal static RoomObjectDrawLists.DrawList Runs(RoomObjectDraw draw, RoomBlockShape shape, IReadOnlyList<RoomObjectShapeRun> runs) {
        Ensure.NotNull(shape);
        Ensure.NotNull(runs);
        // An empty run list, or a first run that starts away from offset zero, throws, so every
        // list built here begins at the draw's origin.
        if (runs.Count == 0 || runs[0].Start != Offset16<RoomBlocks>.Zero) throw new InvalidDataException($"Draw {draw} does not start its first run at its origin.");
        // Cell indices 0 to Count-1 go through CellAt, so a run with Count 3 yields three
        // collisions in order.
        return new(draw, runs.Select(run => new RoomObjectDrawLists.Run(run.Direction, Enumerable.Range(0, run.Count).Select(cell => shape.CollisionAt(run.CellAt(cell))).ToArray(), run.Start)).ToArray());
    }
    internal static RoomObjectDrawLists.DrawList SingleRun(RoomObjectDraw draw, RoomObjectRunDirection direction, RoomCollisionType[] collisions) =>
        new(draw, new RoomObjectDrawLists.Run[] { new(direction, collisions, new Offset16<RoomBlocks>(0, 0)) });
}
