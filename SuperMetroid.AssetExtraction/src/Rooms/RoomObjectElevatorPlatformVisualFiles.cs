/*
 * Lays out the elevator platform's frames so they can be written to and read from one visual file.
 * DrawLists walks FrameOrder, turns each frame into its draw from ElevatorPlatformDraws.Family,
 * and gives that draw a fixed block layout. VisualId maps a draw back to its frame's installed
 * key. Extract and Load both go through the same Family, so writing and reading use one set of
 * draw lists and keys.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Models elevator platform visual frames and their drawing data thereof.
/// </summary>
public static partial class RoomObjectElevatorPlatformVisualFiles
{
    internal const string VisualFileName = "elevator-platforms.json";

    /// <summary>
    /// Sets the order in which DrawLists yields the frames, and so the order they are handed to
    /// DrawFamily.
    /// </summary>
    private static readonly IReadOnlyList<ElevatorPlatformDraw> FrameOrder =
        Ensure.EveryMemberOnce<ElevatorPlatformDraw>(
    [
        ElevatorPlatformDraw.Dim,
        ElevatorPlatformDraw.Glowing,
        ElevatorPlatformDraw.Bright,
    ]);

    /// <summary>
    /// DrawLists is passed as a lazy sequence, so the shape checks in DrawListOf run only when that
    /// sequence is enumerated.
    /// </summary>
    internal static RoomObjectFrameFamily<RoomObjectDraw> Family { get; } =
        RoomObjectFrameImageFiles.DrawFamily(
            VisualFileName,
            "Elevator platform",
            DrawLists,
            VisualId);

    /// <summary>Extracts the elevator-platform frames from <paramref name="bus"/> into
    /// <paramref name="directory"/> as usual asset-extraction writes.</summary>
    public static void Extract(ISnesAddressSpace bus, string directory) =>
        RoomObjectFrameImageFiles.Extract(bus, directory, Family);

    /// <summary>Loads the installed Elevator platform visual store.</summary>
    public static InstalledRoomObjectPictures Load(string directory) =>
        new(RoomObjectFrameImageFiles.Load(directory, Family));

    internal static IEnumerable<RoomObjectDrawLists.DrawList> DrawLists
    {
        get
        {
            foreach (var frame in FrameOrder)
            {
                yield return DrawListOf(ElevatorPlatformDraws.Family.Of(frame));
            }
        }
    }

    /// <summary>
    /// Goes from a draw back to its ElevatorPlatformDraw frame, then to that frame's installed key;
    /// the text is the label FrameOf receives for this draw list.
    /// </summary>
    internal static string VisualId(RoomObjectDraw request) =>
        ElevatorPlatformDrawKeys.Installed.Of(RoomObjectDrawIdentity.FrameOf<ElevatorPlatformDraw>(
            request,
            "elevator-platform draw list"));

    /// <summary>
    /// Throwing form of TryGetDraw, for callers that expect only elevator-platform draws.
    /// </summary>
    internal static RoomObjectDrawLists.DrawList DrawListOf(RoomObjectDraw draw)
    {
        if (!TryGetDraw(draw, out var list))
        {
            throw new InvalidDataException(
                $"{draw} is not a elevator platform draw.");
        }

        return list;
    }

    internal static bool TryGetDraw(
        RoomObjectDraw request,
        out RoomObjectDrawLists.DrawList list)
    {
        // A request outside ElevatorPlatformDraws.Family has no shape, so the out value is left at
        // default and the caller decides what to do.
        if (!RoomObjectDrawIdentity.TryShape(ElevatorPlatformDraws.Family, request, out var shape))
        {
            list = default;
            return false;
        }

        // Four blocks wide and two tall: the top row holds only its end blocks, at columns 0 and
        // 3, and the bottom row all four, so six blocks are drawn in the order the runs are
        // listed.
        list = RoomObjectShapeRun.DrawList(
            request, shape,
            [RoomObjectShapeRun.Row(
                Offset16<RoomBlocks>.Zero,
                1),
             RoomObjectShapeRun.Row(
                new Offset16<RoomBlocks>(3,0),
                1),
             RoomObjectShapeRun.Row(
                new Offset16<RoomBlocks>(0,1),
                4)]);
        return true;
    }
}
