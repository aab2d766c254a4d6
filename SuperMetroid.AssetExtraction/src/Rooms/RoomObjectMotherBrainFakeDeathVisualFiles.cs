/*
 * Builds the frame layouts for two image families, the Mother Brain fake-death room and the Mother
 * Brain glass, and passes them to RoomObjectFrameImageFiles for extraction and loading. Each class
 * keeps a table of shape runs per frame, with offsets measured from a zero origin. It pairs each
 * table with the shape that RoomObjectDrawIdentity reports for the frame's draw, and
 * RoomObjectShapeRun.Layout merges the two into one layout. Each Family is built once during
 * static initialization, so a frame with no shape or no run table fails the first time its class
 * is used.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Bosses.MotherBrain.Artwork;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Rooms;

public static partial class RoomObjectMotherBrainFakeDeathVisualFiles
{
    internal const string VisualFileName = "mother-brain-fake-death.json";

    /// <summary>
    /// This must stay above Family. Static initializers run in textual order, and CreateFamily
    /// enumerates TubeClears, so moving it below would leave it null while Family is being built.
    /// </summary>
    private static readonly IReadOnlyList<MotherBrainFakeDeathDraw> TubeClears =
        MotherBrainFakeDeathDrawKeys.TubeClears;
    internal static RoomObjectFrameFamily<RoomObjectDraw> Family { get; } = CreateFamily();

    public static void Extract(ISnesAddressSpace bus, string directory)
        => RoomObjectFrameImageFiles.Extract(bus, directory, Family);

    public static InstalledMotherBrainFakeDeathFrames Load(string directory)
        => new(RoomObjectFrameImageFiles.Load(directory, Family));

    private static RoomObjectFrameFamily<RoomObjectDraw> CreateFamily()
    {
        // Every run offset is relative to this origin. For example, FillWall's second run sits at
        // (0, -1) from its first.
        var firstColumn = Offset16<RoomBlocks>.Zero;
        // AddFrame indexes this table, so every frame it is given, including each one in
        // TubeClears, needs an entry or a KeyNotFoundException aborts initialization. The
        // bottom-left and bottom-right tube clears mirror each other: the same five-long column
        // plus a one-long row at +1 or -1 on the first coordinate.
        var runsByFrame =
            new Dictionary<MotherBrainFakeDeathDraw, RoomObjectShapeRun[]>
            {
                [MotherBrainFakeDeathDraw.FillWall] =
                [
                    RoomObjectShapeRun.Column(firstColumn, 2),
                    RoomObjectShapeRun.Column(new(0, -1), 1),
                ],
                [MotherBrainFakeDeathDraw.EscapeDoor] =
                [
                    RoomObjectShapeRun.Column(firstColumn, 4),
                    RoomObjectShapeRun.Column(new(1, 0), 4),
                ],
                [MotherBrainFakeDeathDraw.ClearCeilingBlock] =
                    [RoomObjectShapeRun.Column(firstColumn, 2)],
                [MotherBrainFakeDeathDraw.ClearCeilingTube] =
                    [RoomObjectShapeRun.Column(firstColumn, 5)],
                [MotherBrainFakeDeathDraw.ClearBottomMiddleSideTube] =
                    [RoomObjectShapeRun.Column(firstColumn, 4)],
                [MotherBrainFakeDeathDraw.ClearBottomMiddleTubes] =
                [
                    RoomObjectShapeRun.Column(firstColumn, 7),
                    RoomObjectShapeRun.Column(new(1, 0), 7),
                ],
                [MotherBrainFakeDeathDraw.ClearBottomLeftTube] =
                [
                    RoomObjectShapeRun.Column(firstColumn, 5),
                    RoomObjectShapeRun.Row(new(1, 0), 1),
                ],
                [MotherBrainFakeDeathDraw.ClearBottomRightTube] =
                [
                    RoomObjectShapeRun.Column(firstColumn, 5),
                    RoomObjectShapeRun.Row(new(-1, 0), 1),
                ],
            };
        // All twelve mural rows share this single 13-long row, so they differ only in their draw
        // and their id.
        RoomObjectShapeRun[] fullGlassColumns = [RoomObjectShapeRun.Row(firstColumn, 13)];
        // Layouts keep insertion order: fill wall, escape door, twelve mural rows, then the tube
        // clears.
        List<RoomObjectFamilyFrame<RoomObjectDraw>> layouts = [];
        AddFrame(MotherBrainFakeDeathDraw.FillWall);
        AddFrame(MotherBrainFakeDeathDraw.EscapeDoor);
        // Mural rows come from MuralRowFamily rather than Family, which is why AddLayout is
        // generic over the frame type.
        for (var row = 0; row < 12; row++)
            AddLayout(
                MotherBrainFakeDeathDraws.MuralRowFamily,
                MotherBrainFakeDeathDraws.MuralRow(row),
                fullGlassColumns,
                MuralRowId(row));
        foreach (var frame in TubeClears)
            AddFrame(frame);
        return new(
            VisualFileName,
            "Mother Brain fake-death room",
            layouts);

        // Ids are one-based: row 0 gives "mural-row-1" and row 11 gives "mural-row-12".
        static string MuralRowId(int row) => $"mural-row-{row + 1}";

        // Both draw families go through this one step, and each call appends to layouts, so the
        // order of calls is the order of the output.
        void AddLayout<TFrame>(
            RoomObjectDrawFamily<TFrame> family,
            RoomObjectFrameDraw<TFrame> draw,
            RoomObjectShapeRun[] frameRuns,
            string id)
            where TFrame : struct
        {
            // A draw without a shape stops construction instead of leaving a gap in the family.
            if (!RoomObjectDrawIdentity.TryShape(family, draw, out var shape))
                throw new InvalidOperationException(
                    $"Mother Brain fake-death frame {draw} has no shape.");
            layouts.Add(new(
                draw,
                RoomObjectShapeRun.Layout(draw, shape, frameRuns),
                id));
        }

        // Unlike mural rows, whose ids are formatted locally, main-family frames take their id
        // from the installed key table.
        void AddFrame(MotherBrainFakeDeathDraw frame)
        {
            AddLayout(
                MotherBrainFakeDeathDraws.Family,
                MotherBrainFakeDeathDraws.Family.Of(frame),
                runsByFrame[frame],
                MotherBrainFakeDeathDrawKeys.Installed.Of(frame));
        }
    }
}

public static partial class RoomObjectMotherBrainGlassVisualFiles
{
    internal const string VisualFileName = "mother-brain-glass.json";
    /// <summary>
    /// This must stay above Family for the same initialization-order reason. It also decides which
    /// frames get a layout and in what order, so a frame that appears only in runsByFrame is never
    /// emitted.
    /// </summary>
    private static readonly IReadOnlyList<MotherBrainGlassDraw> FrameOrder =
        MotherBrainGlassDrawKeys.Order;

    internal static RoomObjectFrameFamily<MotherBrainGlassDraw> Family { get; } =
        new(VisualFileName, "Mother Brain glass", Layouts());

    public static void Extract(ISnesAddressSpace bus, string directory)
        => RoomObjectFrameImageFiles.Extract(bus, directory, Family);

    public static InstalledMotherBrainGlassFrames Load(string directory)
        => new(RoomObjectFrameImageFiles.Load(directory, Family));

    private static List<RoomObjectFamilyFrame<MotherBrainGlassDraw>> Layouts()
    {
        var column = Offset16<RoomBlocks>.Zero;
        // These are four columns of four: one at the origin and three at first-coordinate offsets
        // -3, -2 and -1. Broken, Shattered and ShatterHole all reuse this one array.
        RoomObjectShapeRun[] leftAnchoredColumns =
        [
            RoomObjectShapeRun.Column(column, 4),
            RoomObjectShapeRun.Column(new(-3, 0), 4),
            RoomObjectShapeRun.Column(new(-2, 0), 4),
            RoomObjectShapeRun.Column(new(-1, 0), 4),
        ];
        // This is the origin column of four plus a column of two at (-1, 1). FirstDamage and
        // SecondDamage share it, so they differ only in their draw's shape.
        RoomObjectShapeRun[] topLeftAnchoredDamage =
        [
            RoomObjectShapeRun.Column(column, 4),
            RoomObjectShapeRun.Column(new(-1, 1), 2),
        ];
        // Every frame in FrameOrder needs an entry here, or the lookup below throws
        // KeyNotFoundException during type initialization.
        var runsByFrame =
            new Dictionary<MotherBrainGlassDraw, RoomObjectShapeRun[]>
            {
                [MotherBrainGlassDraw.FullMetalGrater] =
                    [RoomObjectShapeRun.Row(column, 1)],
                [MotherBrainGlassDraw.FirstDamage] = topLeftAnchoredDamage,
                [MotherBrainGlassDraw.SecondDamage] = topLeftAnchoredDamage,
                [MotherBrainGlassDraw.ThirdDamage] = [RoomObjectShapeRun.Column(column, 3)],
                [MotherBrainGlassDraw.FourthDamage] =
                [
                    RoomObjectShapeRun.Row(column, 1),
                    RoomObjectShapeRun.Column(new(-3, 0), 4),
                    RoomObjectShapeRun.Column(new(-2, 1), 2),
                ],
                [MotherBrainGlassDraw.FifthDamage] =
                [
                    RoomObjectShapeRun.Row(column, 1),
                    RoomObjectShapeRun.Column(new(-3, 1), 3),
                    RoomObjectShapeRun.Column(new(-2, 1), 2),
                ],
                [MotherBrainGlassDraw.SixthDamage] =
                [
                    RoomObjectShapeRun.Row(column, 1),
                    RoomObjectShapeRun.Column(new(-3, 1), 2),
                ],
                [MotherBrainGlassDraw.SeventhDamage] =
                [
                    RoomObjectShapeRun.Column(column, 4),
                    RoomObjectShapeRun.Column(new(-3, 0), 4),
                    RoomObjectShapeRun.Column(new(-2, 1), 2),
                    RoomObjectShapeRun.Column(new(-1, 1), 2),
                ],
                [MotherBrainGlassDraw.Broken] = leftAnchoredColumns,
                [MotherBrainGlassDraw.Shattered] = leftAnchoredColumns,
                [MotherBrainGlassDraw.ShatterHole] = leftAnchoredColumns,
            };
        List<RoomObjectFamilyFrame<MotherBrainGlassDraw>> frames = [];
        foreach (var frame in FrameOrder)
        {
            var draw = MotherBrainGlassDraws.Family.Of(frame);
            // As in the fake-death family, a glass frame whose draw has no shape aborts
            // construction.
            if (!RoomObjectDrawIdentity.TryShape(MotherBrainGlassDraws.Family, draw, out var shape))
                throw new InvalidOperationException(
                    $"Mother Brain glass frame {frame} has no shape.");
            frames.Add(new(
                frame,
                RoomObjectShapeRun.Layout(draw, shape, runsByFrame[frame]),
                MotherBrainGlassDrawKeys.Installed.Of(frame)));
        }
        return frames;
    }
}
