/*
 * Describes the Speed Booster room object's one rendered frame, the bomb reveal, and hands it to
 * the shared frame-image code for writing and reading. Extract and Load both go through the same
 * Family. Family pairs the file name with All and VisualId, so both directions see one frame named
 * "bomb-reveal".
 */
using System.Collections.Generic;
using System.IO;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// The installed rendering of Speed Booster room objects, keyed by
/// draw.
/// </summary>
public static partial class RoomObjectSpeedBoosterVisualFiles
{
    internal const string VisualFileName = "speed-booster.json";
    internal const string BombRevealVisualId = "bomb-reveal";

    public static void Extract(ISnesAddressSpace bus, string directory) =>
        RoomObjectFrameImageFiles.Extract(bus, directory, Family);

    public static InstalledRoomObjectPictures Load(string directory) =>
        new(RoomObjectFrameImageFiles.Load(directory, Family));

    /// <summary>
    /// The bombed frame: one cell.
    /// </summary>
    internal static RoomObjectDrawLists.DrawList BombReveal =>
        RoomObjectShapeRun.DrawList(
            SpeedBoosterBlockObjectDrawDefinitions.BombRevealDraw,
            SpeedBoosterBlockObjectDrawDefinitions.BombRevealShape,
            [RoomObjectShapeRun.Row(new(0, 0), 1)]);

    /// <summary>
    /// A single entry, so the manifest holds exactly one frame. BombReveal is rebuilt each time All
    /// is read.
    /// </summary>
    internal static IEnumerable<RoomObjectDrawLists.DrawList> All => [BombReveal];

    /// <summary>
    /// The bombed frame has its own name in the manifest.
    /// </summary>
    internal static string VisualId(RoomObjectDraw request)
    {
        // Only the bomb reveal has a name; any other draw throws rather than falling back to a
        // default ID.
        if (request != SpeedBoosterBlockObjectDrawDefinitions.BombRevealDraw)
        {
            throw new InvalidDataException($"Speed Booster draw {request} has no visual ID.");
        }

        return BombRevealVisualId;
    }

    /// <summary>
    /// Extract and Load both use this one family, so the frames written and the frames read agree.
    /// </summary>
    internal static RoomObjectFrameFamily<RoomObjectDraw> Family { get; } =
        RoomObjectFrameImageFiles.DrawFamily(
            VisualFileName, "Speed Booster", All, VisualId);
}
