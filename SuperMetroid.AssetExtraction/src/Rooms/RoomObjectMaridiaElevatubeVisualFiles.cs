/*
 * Exports and loads the single Maridia elevatube block picture through maridia-elevatube.json. One
 * draw list holds that block, and DrawVisualId gives it the id elevatube-block. Any other draw
 * makes DrawVisualId throw.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
namespace SuperMetroid.AssetExtraction.Rooms;
public static partial class RoomObjectMaridiaElevatubeVisualFiles
{
    internal const string VisualFileName = "maridia-elevatube.json";
    internal const string VisualId = "elevatube-block";

    public static void Extract(Cartridge.ISnesAddressSpace bus, string directory)
        => RoomObjectFrameImageFiles.Extract(bus, directory, Family);

    public static InstalledRoomObjectPictures Load(string directory)
        => new(RoomObjectFrameImageFiles.Load(directory, Family));

    /// <summary>
    /// Draws the block's shape as one row starting at (0, 0) with a count of 1.
    /// </summary>
    internal static RoomObjectDrawLists.DrawList BlockDrawList
        => RoomObjectShapeRun.DrawList(
            MaridiaElevatubeObjectDefinitions.BlockDraw,
            MaridiaElevatubeObjectDefinitions.Shape,
            RoomObjectShapeRun.Row(new(0, 0), 1));

    internal static IEnumerable<RoomObjectDrawLists.DrawList> AllDraws
        => [BlockDrawList];

    internal static RoomObjectFrameFamily<RoomObjectDraw> Family { get; } = RoomObjectFrameImageFiles.DrawFamily(
        VisualFileName,
        "Maridia elevatube",
        AllDraws,
        DrawVisualId);

    /// <summary>
    /// Compares the request to the one block draw with ==. Anything else throws, because this
    /// family has only one visual.
    /// </summary>
    internal static string DrawVisualId(RoomObjectDraw request)
        => request == MaridiaElevatubeObjectDefinitions.BlockDraw
            ? VisualId
            : throw new InvalidDataException(
                $"Maridia elevatube draw {request} has no visual ID.");
}
