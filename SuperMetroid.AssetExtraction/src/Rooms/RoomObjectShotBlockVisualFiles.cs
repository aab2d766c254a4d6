/*
 * Defines the shot-block visuals as a fixed sequence of draws. Each draw is turned into a checked
 * draw list through RoomObjectShapeRun, named by VisualId, and gathered into one frame family.
 * Extract and Load both go through that family, so they share the same frames, ids and file name.
 * Static initializers run in declaration order, which is why BreakupStages must come before
 * Family.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;


/// <summary>The shot-block visual files.</summary>
public static partial class RoomObjectShotBlockVisualFiles
{
    /// <summary>
    /// Extract and Load both reach this name only through Family.
    /// </summary>
    internal const string VisualFileName = "shot-blocks.json";

    /// <summary>
    /// This order fixes the breakup frame order: all four arrangements at Rock, then at Pieces,
    /// then Dust, then Gone.
    /// </summary>
    static readonly IReadOnlyList<BlockBreakupStage> BreakupStages =
            [BlockBreakupStage.Rock, BlockBreakupStage.Pieces,
             BlockBreakupStage.Dust, BlockBreakupStage.Gone];

    /// <summary>
    /// Declared after BreakupStages, which building the family's frames reads.
    /// </summary>
    internal static RoomObjectFrameFamily<RoomObjectDraw> Family { get; } =
            RoomObjectFrameImageFiles.DrawFamily(VisualFileName, "Shot-block", All, VisualId);

    /// <summary>Extract and write every frame image of these visuals.</summary>
    public static void Extract(ISnesAddressSpace bus, string directory) =>
            RoomObjectFrameImageFiles.Extract(bus, directory, Family);

    /// <summary>Load these visuals from their extracted directory.</summary>
    public static InstalledRoomObjectPictures Load(string directory) =>
            new(RoomObjectFrameImageFiles.Load(directory, Family));

    /// <summary>
    /// A breakup id joins the arrangement key and the stage key with a hyphen, for example
    /// "&lt;Vertical key&gt;-&lt;Dust key&gt;". A restoration id uses the arrangement key plus
    /// "-restore". Any other draw throws.
    /// </summary>
    internal static string VisualId(RoomObjectDraw draw) => draw switch
    {
        RoomObjectFrameDraw<ShotBlockObjectDraws.BreakupDraw> { Frame: var breakup } =>
                $"{BlockArrangementKeys.Installed.Of(breakup.Layout)}-{BlockBreakupStageKeys.Installed.Of(breakup.Stage)}",
        RoomObjectFrameDraw<ShotBlockObjectDraws.RestorationDraw> { Frame: var restoration } =>
                $"{BlockArrangementKeys.Installed.Of(restoration.Layout)}-restore",
        _ => throw new InvalidDataException($"{draw} is not a shot-block draw.")
    };

    /// <summary>
    /// Lazy: each enumeration rebuilds the draws and re-runs the DrawList checks, so a shape
    /// mismatch surfaces whenever All is enumerated.
    /// </summary>
    internal static IEnumerable<RoomObjectDrawLists.DrawList> All => Calculated.Select(Export);

    /// <summary>
    /// Pairs each frame's own block shape with the runs of its arrangement. If a frame's Blocks
    /// disagree with its Layout, DrawList throws.
    /// </summary>
    static RoomObjectDrawLists.DrawList Export(RoomObjectDraw draw) => draw switch
    {
        RoomObjectFrameDraw<ShotBlockObjectDraws.BreakupDraw> { Frame: var breakup } =>
                RoomObjectShapeRun.DrawList(draw, breakup.Blocks, RoomObjectShapeRun.Arrangement(breakup.Layout)),
        RoomObjectFrameDraw<ShotBlockObjectDraws.RestorationDraw> { Frame: var restoration } =>
                RoomObjectShapeRun.DrawList(draw, restoration.Blocks, RoomObjectShapeRun.Arrangement(restoration.Layout)),
        _ => throw new InvalidOperationException($"{draw} is not a shot-block draw.")
    };

    /// <summary>
    /// Four stages by four arrangements give 16 breakup frames, followed by 3 restoration frames,
    /// 19 in all. Single has no restoration frame. Each enumeration builds the draws anew.
    /// </summary>
    internal static IEnumerable<RoomObjectDraw> Calculated
    {
        get
        {
            // A breakup draw sits at index stage position × 4 + arrangement position. For example,
            // Dust (2) with Vertical (2) is draw 10.
            foreach (var stage in BreakupStages)
            {
                yield return ShotBlockObjectDraws.Breakup(BlockArrangement.Single, stage);
                yield return ShotBlockObjectDraws.Breakup(BlockArrangement.Horizontal, stage);
                yield return ShotBlockObjectDraws.Breakup(BlockArrangement.Vertical, stage);
                yield return ShotBlockObjectDraws.Breakup(BlockArrangement.Square, stage);
            }
            // Restoration draws follow at positions 16, 17 and 18.
            yield return ShotBlockObjectDraws.Restoration(BlockArrangement.Horizontal);
            yield return ShotBlockObjectDraws.Restoration(BlockArrangement.Vertical);
            yield return ShotBlockObjectDraws.Restoration(BlockArrangement.Square);
        }
    }
}
