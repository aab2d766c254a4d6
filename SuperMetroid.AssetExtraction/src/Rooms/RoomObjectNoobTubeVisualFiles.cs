/*
 * Describes the five n00b tube frames as draw lists and gives them, with a string id per frame, to
 * RoomObjectFrameImageFiles for extraction and loading. Draws fixes the frame order, All turns
 * each frame into a draw list through NoobTubeObjectDraws.Family and DrawListOf, and TryGet
 * chooses each frame's shape runs from its frame value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Rooms;

public static partial class RoomObjectNoobTubeVisualFiles
{
    internal const string VisualFileName = "noob-tube.json";

    internal static RoomObjectFrameFamily<RoomObjectDraw> Family { get; } =
        RoomObjectFrameImageFiles.DrawFamily(
            VisualFileName,
            "n00b-tube",
            All,
            VisualId);

    public static void Extract(ISnesAddressSpace bus, string directory)
        => RoomObjectFrameImageFiles.Extract(bus, directory, Family);

    public static InstalledRoomObjectPictures Load(string directory)
        => new(RoomObjectFrameImageFiles.Load(directory, Family));

    /// <summary>
    /// This order is the order in which All yields draw lists.
    /// </summary>
    private static IEnumerable<NoobTubeDraw> Draws()
    {
        yield return NoobTubeDraw.Intact;
        yield return NoobTubeDraw.Cracking;
        yield return NoobTubeDraw.Opened;
        yield return NoobTubeDraw.UpperRowsOpen;
        yield return NoobTubeDraw.LowerRowsOpen;
    }

    internal static RoomObjectDrawLists.DrawList DrawListOf(RoomObjectDraw draw)
        => TryGet(draw, out var list)
            ? list
            : throw new InvalidDataException($"{draw} is not a glass tube draw.");

    /// <summary>
    /// Returns false with a default list when the request has no shape in
    /// NoobTubeObjectDraws.Family; DrawListOf turns that false into an exception.
    /// </summary>
    internal static bool TryGet(RoomObjectDraw request, out RoomObjectDrawLists.DrawList list)
    {
        if (!RoomObjectDrawIdentity.TryShape(NoobTubeObjectDraws.Family, request, out var shape))
        {
            list = default;
            return false;
        }
        // This is a one-long row at the origin. Intact, Cracking and Opened use only it,
        // UpperRowsOpen leaves it out and uses rows 0 to 2, and LowerRowsOpen puts it before rows
        // 3 to 5.
        RoomObjectShapeRun wholeFrame = RoomObjectShapeRun.Row(new(0, 0), 1);
        var runs = RoomObjectDrawIdentity.FrameOf<NoobTubeDraw>(request, "n00b tube") switch
        {
            NoobTubeDraw.Intact or NoobTubeDraw.Cracking or NoobTubeDraw.Opened =>
            [
                wholeFrame,
            ],

            NoobTubeDraw.UpperRowsOpen => TubeRows(0, 1, 2),

            NoobTubeDraw.LowerRowsOpen =>
            [
                wholeFrame,
                .. TubeRows(3, 4, 5),
            ],

            _ => throw new InvalidOperationException(
                $"Undefined NoobTubeDraw {RoomObjectDrawIdentity.FrameOf<NoobTubeDraw>(request, "n00b tube")}."),
        };
        list = RoomObjectShapeRun.DrawList(request, shape, runs);
        return true;
    }

    /// <summary>
    /// Each listed row becomes a 12-long row run at (0, row). For example, TubeRows(3, 4, 5) yields
    /// runs at (0, 3), (0, 4) and (0, 5).
    /// </summary>
    private static RoomObjectShapeRun[] TubeRows(params int[] rows)
        => [.. rows.Select(row =>
            RoomObjectShapeRun.Row(new(0, row), 12))];

    /// <summary>
    /// Pulls out the frame and defers to the enum overload, so both overloads give the same id, for
    /// example "upper-rows-open" for UpperRowsOpen.
    /// </summary>
    internal static string VisualId(RoomObjectDraw request)
        => VisualId(RoomObjectDrawIdentity.FrameOf<NoobTubeDraw>(request, "n00b-tube draw with a visual ID"));

    internal static string VisualId(NoobTubeDraw frame)
        => frame switch
        {
            NoobTubeDraw.Intact => "intact",
            NoobTubeDraw.Cracking => "cracking",
            NoobTubeDraw.Opened => "opened",
            NoobTubeDraw.UpperRowsOpen => "upper-rows-open",
            NoobTubeDraw.LowerRowsOpen => "lower-rows-open",
            _ => throw new InvalidOperationException($"Undefined NoobTubeDraw {frame}."),
        };

    /// <summary>
    /// This is a deferred query: each enumeration reruns Draws and DrawListOf, so a frame without a
    /// shape throws InvalidDataException only when All is enumerated.
    /// </summary>
    internal static IEnumerable<RoomObjectDrawLists.DrawList> All =>
        from draw in Draws()
        select DrawListOf(NoobTubeObjectDraws.Family.Of(draw));
}
