using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Areas.Tourian;
using SuperMetroid.Core.Areas.Tourian.Artwork;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// The installed rendering of the Tourian access rows, keyed by
/// draw: the sealed row, its crumble — one draw per breakup stage —
/// and the Metroid door.
/// </summary>
public static partial class RoomObjectTourianAccessVisualFiles
{
    internal const string VisualFileName = "tourian-access.json";

    public static void Extract(ISnesAddressSpace bus, string directory) =>
        RoomObjectFrameImageFiles.Extract(bus, directory, Family);

    public static RoomObjectTourianAccessVisuals Load(string directory) =>
        new(RoomObjectFrameImageFiles.Load(directory, Family));

    internal static IEnumerable<RoomObjectDrawLists.DrawList> All
    {
        get
        {
            // This order is the manifest order, five entries: the sealed row, the crumble in stage
            // order Rock, Pieces, Dust, then the Metroid door.
            List<RoomObjectDrawLists.DrawList> lists =
            [
                Compile(TourianAccessDraw.EmptyRow),
            ];
            lists.AddRange(CrumbleStages.Select(CompileCrumble));
            lists.Add(Compile(TourianAccessDraw.Clear));
            return [.. lists];
        }
    }

    internal static string VisualId(RoomObjectDraw draw)
    {
        // Crumble draws are checked first because they are named by stage. Everything else must be
        // a TourianAccessDraw.
        if (!RoomObjectDrawIdentity.TryFrame(draw, out TourianAccessDraws.CrumbleDraw crumble))
        {
            return VisualId(RoomObjectDrawIdentity.FrameOf<TourianAccessDraw>(
                draw, "Tourian access"));
        }

        return CrumbleVisualId(crumble.Stage);
    }

    internal static string VisualId(TourianAccessDraw draw) =>
        TourianAccessDrawKeys.Installed.Of(draw);

    /// <summary>
    /// Each stage is its own manifest entry.
    /// </summary>
    private static string CrumbleVisualId(BlockBreakupStage stage)
    {
        // A stage without a crumble shape has no image, so it is refused rather than given a name.
        if (!TourianAccessObjectDrawDefinitions.CrumbleShapes.ContainsKey(stage))
        {
            throw new InvalidOperationException(
                $"A Tourian access row's crumble draws no stage {stage}.");
        }

        // An ID is "crumble-" followed by the stage's installed key, so each stage has its own
        // entry.
        return "crumble-" + BlockBreakupStageKeys.Installed.Of(stage);
    }

    /// <summary>
    /// Row counts come from RowCounts, which lists only EmptyRow and Clear.
    /// </summary>
    internal static RoomObjectDrawLists.DrawList Compile(TourianAccessDraw draw) =>
        Compile(
            TourianAccessDraws.Family.Of(draw),
            TourianAccessDraws.Family,
            Ensure.Listed(RowCounts, draw, "draw"));

    /// <summary>
    /// A crumble stage is a single row, the same width as the sealed row.
    /// </summary>
    internal static RoomObjectDrawLists.DrawList CompileCrumble(BlockBreakupStage stage) =>
        Compile(
            TourianAccessDraws.Crumble(stage),
            TourianAccessDraws.CrumbleFamily,
            rows: 1);

    private static RoomObjectDrawLists.DrawList Compile<TFrame>(
        RoomObjectDraw request,
        RoomObjectDrawFamily<TFrame> family,
        int rows)
        where TFrame : struct
    {
        // Unlike the other families, a missing shape here throws instead of reporting false.
        if (!RoomObjectDrawIdentity.TryShape(family, request, out RoomBlockShape shape))
        {
            throw new InvalidOperationException(
                $"Tourian access frame {request} has no shape.");
        }

        // Every row is a run of four cells at column 0. EmptyRow is 1×4 = 4 cells, and Clear
        // is 6×4 = 24 cells on rows 0 to 5.
        return RoomObjectShapeRun.DrawList(
            request,
            shape,
            [.. Enumerable.Range(0, rows)
                .Select(row => RoomObjectShapeRun.Row(new(0, row), 4))]);
    }

    /// <summary>
    /// The crumble's three stages, in order.
    /// </summary>
    private static readonly BlockBreakupStage[] CrumbleStages =
        [BlockBreakupStage.Rock, BlockBreakupStage.Pieces, BlockBreakupStage.Dust];

    private static readonly IReadOnlyDictionary<TourianAccessDraw, int> RowCounts =
        new Dictionary<TourianAccessDraw, int>
        {
            [TourianAccessDraw.EmptyRow] = 1,
            [TourianAccessDraw.Clear] = 6,
        };

    /// <summary>
    /// Declared after CrumbleStages and RowCounts. Static initializers run in textual order and All
    /// reads both, so they are set before All can be enumerated while this is built.
    /// </summary>
    internal static RoomObjectFrameFamily<RoomObjectDraw> Family { get; } =
        RoomObjectFrameImageFiles.DrawFamily(
            VisualFileName, "Tourian access", All, VisualId);
}
