/*
 * Describes the station room object frames for the shared frame-image code. Frames are listed in
 * StationPublishedOrder. Each one is turned into a family draw, and TryGet builds its draw list
 * from the frame's shape plus runs looked up in StationFrameDefinitions.Frames. Because of that
 * lookup, each station frame can have its own layout, unlike a fixed grid. VisualId maps a draw to
 * its frame and then to the installed StationDrawKeys name. Extract and Load share Family, so the
 * manifest entries match in both directions.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// The installed rendering of station room objects, keyed by draw.
/// </summary>
public static partial class RoomObjectStationVisualFiles
{
    internal const string VisualFileName = "stations.json";

    public static void Extract(ISnesAddressSpace bus, string directory) =>
        RoomObjectFrameImageFiles.Extract(bus, directory, Family);

    public static InstalledRoomObjectPictures Load(string directory) =>
        new(RoomObjectFrameImageFiles.Load(directory, Family));

    internal static RoomObjectDrawLists.DrawList DrawListOf(RoomObjectDraw draw) =>
        TryGet(draw, out RoomObjectDrawLists.DrawList list)
            ? list
            : throw new InvalidDataException($"{draw} is not a station draw.");

    internal static bool TryGet(
        RoomObjectDraw request,
        out RoomObjectDrawLists.DrawList list)
    {
        // This first check rejects draws outside StationObjectDraws.Family. It returns false with
        // a default list, so DrawListOf can report the draw.
        if (!RoomObjectDrawIdentity.TryShape(
            StationObjectDraws.Family,
            request,
            out RoomBlockShape shape))
        {
            list = default;
            return false;
        }

        // The enum frame is needed as the key for the run lookup below.
        StationDraw draw = RoomObjectDrawIdentity.FrameOf<StationDraw>(request, "station");
        // The runs come from the frame's entry in StationFrameDefinitions.Frames, not from code
        // here. ToArray copies them into the array DrawList takes.
        list = RoomObjectShapeRun.DrawList(
            request,
            shape,
            Ensure.Listed(
                StationFrameDefinitions.Frames,
                draw,
                "frame").Runs.ToArray());
        return true;
    }

    /// <summary>
    /// The manifest identity: one per station frame
    /// (<see cref="StationDrawKeys"/>).
    /// </summary>
    internal static string VisualId(RoomObjectDraw request) =>
        StationDrawKeys.Installed.Of(
            RoomObjectDrawIdentity.FrameOf<StationDraw>(request, "station draw list"));

    internal static IEnumerable<RoomObjectDrawLists.DrawList> All
    {
        get
        {
            // This published order, not enum order, fixes the order of entries in the manifest.
            foreach (StationDraw draw in
                     RoomObjectVisualIdDefinitions.StationPublishedOrder)
            {
                yield return DrawListOf(
                    StationObjectDraws.Family.Of(draw));
            }
        }
    }

    /// <summary>
    /// Built from All and VisualId, so each frame listed here needs a StationDrawKeys name.
    /// </summary>
    internal static RoomObjectFrameFamily<RoomObjectDraw> Family { get; } =
        RoomObjectFrameImageFiles.DrawFamily(
            VisualFileName, "Station", All, VisualId);
}
