/*
 * Extracts and reloads the colored door cap pictures. Draws enumerates every color, orientation
 * and opening-look combination in a fixed nested order. All turns each one into a draw list whose
 * blocks lie along the cap's line axis. VisualId names each picture as color-orientation-look, and
 * Family ties the file name, the lists and the IDs together for the shared image-file extractor
 * and loader.
 */
using Cartridge = SuperMetroid.AssetExtraction.Cartridge;
using Core = SuperMetroid.Core;
using Doors = SuperMetroid.Core.Rooms.Doors;
using InvalidDataException = System.IO.InvalidDataException;
using InvalidOperationException = System.InvalidOperationException;
using RoomObjects = SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Writes and reloads the colored door cap pictures for every color, orientation and opening look.
/// </summary>
public static partial class RoomObjectColoredDoorVisualFiles
{
    /// <summary>
    /// Family uses this name, so Extract writes this file and Load reads it back.
    /// </summary>
    internal const string VisualFileName = "colored-doors.json";

    /// <summary>
    /// Draws iterates these colors outermost, in this order.
    /// </summary>
    private static readonly IReadOnlyList<Doors.ColoredDoorColor> Colors = Core.Ensure.EveryMemberOnce([
        Doors.ColoredDoorColor.Yellow,
        Doors.ColoredDoorColor.Green,
        Doors.ColoredDoorColor.Red
    ]);

    internal static RoomObjectFrameFamily<RoomObjects.RoomObjectDraw> Family { get; } =
        RoomObjectFrameImageFiles.DrawFamily(
            VisualFileName,
            "Colored-door",
            All,
            VisualId);

    public static void Extract(Cartridge.ISnesAddressSpace bus, string directory) =>
        RoomObjectFrameImageFiles.Extract(bus, directory, Family);

    public static RoomObjects.InstalledRoomObjectPictures Load(string directory) =>
        new(RoomObjectFrameImageFiles.Load(directory, Family));

    internal static IEnumerable<RoomObjectDrawLists.DrawList> All
    {
        get
        {
            foreach (var draw in Draws())
            {
                yield return DrawListOf(draw);
            }
        }
    }

    /// <summary>
    /// Throws InvalidDataException for any draw that is not a colored door cap. TryGet is the
    /// non-throwing form.
    /// </summary>
    internal static RoomObjectDrawLists.DrawList DrawListOf(RoomObjects.RoomObjectDraw draw) =>
        TryGet(draw, out var list)
            ? list
            : throw new InvalidDataException($"{draw} is not a coloured door cap draw.");

    /// <summary>
    /// A draw outside the colored-cap frames returns false with a default list. Otherwise the
    /// draw's blocks are laid as one line along its line axis.
    /// </summary>
    internal static bool TryGet(RoomObjects.RoomObjectDraw request, out RoomObjectDrawLists.DrawList list)
    {
        if (!RoomObjectDrawIdentity.TryFrame<Doors.ColoredDoorCaps.Draw>(request, out var draw))
        {
            list = default;
            return false;
        }
        list = RoomObjectShapeRun.DrawList(
            request,
            draw.Blocks,
            RoomObjectShapeRun.Line(draw.LineAxis, draw.Blocks));
        return true;
    }

    internal static string VisualId(RoomObjects.RoomObjectDraw request)
    {
        if (!RoomObjectDrawIdentity.TryFrame<Doors.ColoredDoorCaps.Draw>(request, out var draw))
        {
            throw new InvalidDataException($"Colored-door draw {request} has no visual ID.");
        }
        var orientation = DoorCapOrientations.VisualName(draw.Orientation);
        // Only the three listed colors have names. Any other value throws instead of producing a
        // partial ID.
        var color = draw.Color switch
        {
            Doors.ColoredDoorColor.Yellow => "yellow",
            Doors.ColoredDoorColor.Green => "green",
            Doors.ColoredDoorColor.Red => "red",
            _ => throw new InvalidOperationException($"Undefined {nameof(Doors.ColoredDoorColor)} {draw.Color}.")
        };
        // A red cap, for example, yields "red-", then the orientation's visual name, then the
        // look's visual name, joined by hyphens.
        return $"{color}-{orientation}-{DoorCapLookNames.VisualName(draw.Look)}";
    }

    private static IEnumerable<RoomObjects.RoomObjectDraw> Draws()
    {
        // Color is outermost and look innermost, so all yellow caps come first, and within each
        // orientation every opening look appears in turn.
        foreach (var color in Colors)
        {
            foreach (var orientation in DoorCapOrientations.InTableOrder)
            {
                foreach (var look in Doors.DoorCaps.OpeningLooks)
                {
                    yield return Doors.ColoredDoorCaps.Family.Of(new(color, orientation, look));
                }
            }
        }
    }
}
