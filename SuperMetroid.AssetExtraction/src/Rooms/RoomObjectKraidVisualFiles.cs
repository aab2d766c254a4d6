/*
 * Names the Kraid room's object frames and exports each one as a single-row draw list so they can
 * be written to, and read back from, kraid-room.json. All yields the three visible crumble stages
 * followed by the seven room frames, and Family ties that sequence to VisualId; Extract and Load
 * share that same Family. VisualId sorts each draw into crumble or room frames and maps it to a
 * fixed string, and SingleRow turns each draw's shape into a horizontal run of collision types.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using static SuperMetroid.Core.Rooms.RoomObjects.KraidRoomObjectDraws;
namespace SuperMetroid.AssetExtraction.Rooms;
public static partial class RoomObjectKraidVisualFiles
{
    internal const string VisualFileName = "kraid-room.json";
    /// <summary>
    /// Gone is left out, so All never asks CrumbleVisualId for the stage that throws. These arrays
    /// sit above Family because static initializers run in textual order and Family's initializer
    /// is handed All.
    /// </summary>
    static readonly BlockBreakupStage[] CrumbleStages =
    {
        BlockBreakupStage.Rock,
        BlockBreakupStage.Pieces,
        BlockBreakupStage.Dust,
    };
    static readonly IReadOnlyList<KraidRoomDraw> RoomFrames = new[]
    {
        KraidRoomDraw.CeilingBackgroundLeftEdge,
        KraidRoomDraw.CeilingBackgroundOddColumn,
        KraidRoomDraw.CeilingBackgroundEvenColumn,
        KraidRoomDraw.SpikeBackgroundLeftColumn,
        KraidRoomDraw.SpikeBackgroundRightColumn,
        KraidRoomDraw.ClearCeiling,
        KraidRoomDraw.ClearSpikes,
    };
    /// <summary>
    /// Built once, in static initialization, from All and VisualId.
    /// </summary>
    internal static RoomObjectFrameFamily<RoomObjectDraw> Family { get; }
        = RoomObjectFrameImageFiles.DrawFamily(VisualFileName, "Kraid room", All, VisualId);

    public static void Extract(Cartridge.ISnesAddressSpace bus, string directory)
        => RoomObjectFrameImageFiles.Extract(bus, directory, Family);

    public static InstalledRoomObjectPictures Load(string directory)
        => new(RoomObjectFrameImageFiles.Load(directory, Family));

    /// <summary>
    /// A crumble frame is tried first. Any other request must be a KraidRoomDraw frame, which goes
    /// to the enum overload below.
    /// </summary>
    internal static string VisualId(RoomObjectDraw request)
        => RoomObjectDrawIdentity.TryFrame<CrumbleDraw>(request, out var crumble)
            ? CrumbleVisualId(crumble.Stage)
            : VisualId(RoomObjectDrawIdentity.FrameOf<KraidRoomDraw>(request, "Kraid room draw with a visual ID"));

    /// <summary>
    /// Gone throws because that stage draws nothing and leaves the block's background showing.
    /// </summary>
    static string CrumbleVisualId(BlockBreakupStage stage) => stage switch
    {
        BlockBreakupStage.Rock => "crumble-rock",
        BlockBreakupStage.Pieces => "crumble-pieces",
        BlockBreakupStage.Dust => "crumble-dust",
        BlockBreakupStage.Gone => throw new InvalidOperationException(
            "A Kraid room block's crumble draws no last stage: it leaves its background."),
        _ => throw new InvalidOperationException($"Undefined {nameof(BlockBreakupStage)} {stage}."),
    };

    internal static string VisualId(KraidRoomDraw draw) => draw switch
    {
        KraidRoomDraw.CeilingBackgroundLeftEdge => "ceiling-background-left-edge",
        KraidRoomDraw.CeilingBackgroundOddColumn => "ceiling-background-odd-column",
        KraidRoomDraw.CeilingBackgroundEvenColumn => "ceiling-background-even-column",
        KraidRoomDraw.SpikeBackgroundLeftColumn => "spike-background-left-column",
        KraidRoomDraw.SpikeBackgroundRightColumn => "spike-background-right-column",
        KraidRoomDraw.ClearCeiling => "clear-ceiling",
        KraidRoomDraw.ClearSpikes => "clear-spikes",
        _ => throw new InvalidOperationException($"Undefined {nameof(KraidRoomDraw)} {draw}."),
    };

    /// <summary>
    /// Yields ten draw lists in a fixed order: rock, pieces and dust, then the seven room frames in
    /// the order of RoomFrames.
    /// </summary>
    internal static IEnumerable<RoomObjectDrawLists.DrawList> All
        => CrumbleStages.Select(stage => SingleRow(Crumble(stage), CrumbleFamily))
            .Concat(RoomFrames.Select(frame => SingleRow(KraidRoomObjectDraws.Family.Of(frame), KraidRoomObjectDraws.Family)));

    /// <summary>
    /// Treats every cell of the draw's shape as lying on one row, for example two cells read from
    /// (0, 0) and (1, 0), and wraps the collisions in one horizontal run.
    /// </summary>
    static RoomObjectDrawLists.DrawList SingleRow<TFrame>(
        RoomObjectDraw draw,
        RoomObjectDrawFamily<TFrame> family)
        where TFrame : struct
    {
        if (!RoomObjectDrawIdentity.TryShape(family, draw, out var shape))
        {
            throw new InvalidOperationException($"Kraid room frame {draw} has no shape.");
        }
        // One collision per shape cell, read left to right along row 0.
        var collisions = new RoomCollisionType[shape.Cells.Count];
        for (var index = 0; index < collisions.Length; ++index)
        {
            collisions[index] = shape.CollisionAt(new(index, 0));
        }
        return RoomObjectDrawListExport.SingleRun(
            draw,
            RoomObjectRunDirection.Horizontal,
            collisions);
    }
}
