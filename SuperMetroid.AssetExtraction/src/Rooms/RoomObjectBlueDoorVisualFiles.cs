/*
 * Builds the blue-door cap frame family, which bundles a file name, a label, the editable draw
 * lists and a visual-ID function. Extract and Load both hand that family to
 * RoomObjectFrameImageFiles. Editable yields one draw per orientation and opening look, and TryGet
 * turns each into a straight run of the door's blocks along its axis. Load then adds a
 * closed-solid cap for each orientation, which borrows the picture of the draw that
 * BlueDoorCaps.VisualSource names. VisualId builds "orientation-look" IDs, and the shut look
 * reuses the open look's picture.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>Extracts and installs asm-mod blue-door cap pictures.</summary>
public static partial class RoomObjectBlueDoorVisualFiles
{
    internal const string VisualFileName = "blue-doors.json";

    /// <summary>
    /// Extracts blue-door cap pictures from the mod bus into
    /// <paramref name="directory"/>.
    /// </summary>
    public static void Extract(ISnesAddressSpace bus, string directory)
    {
        RoomObjectFrameImageFiles.Extract(bus, directory, Family);
    }

    /// <summary>
    /// Loads the installed blue-door cap pictures from
    /// <paramref name="directory"/> and adds the ASM's invisible closed-cap
    /// pictures to the same recognized draw family.
    /// </summary>
    /// <param name="directory">The picture directory under a ROM.</param>
    /// <returns>The visible and invisible blue-door pictures.</returns>
    public static InstalledRoomObjectPictures Load(string directory)
    {
        return new InstalledRoomObjectPictures(WithClosedSolidCaps(
            RoomObjectFrameImageFiles.Load(directory, Family)));
    }

    /// <summary>
    /// The loaded set is copied into a new dictionary, and Add throws if a closed-solid draw is
    /// already among the loaded pictures.
    /// </summary>
    static RoomObjectFrameImages<RoomObjectDraw> WithClosedSolidCaps(
        RoomObjectFrameImages<RoomObjectDraw> caps)
    {
        Dictionary<RoomObjectDraw, RoomObjectFrameImage> images = new(
            caps.All);
        foreach (ColoredDoorOrientation orientation in Enum.GetValues<ColoredDoorOrientation>())
        {
            RoomObjectDraw closed = BlueDoorCaps.ClosedSolid(orientation);
            // Closed-solid caps have no file of their own, so each takes the image already loaded
            // for its source draw.
            images.Add(closed, caps.Image(BlueDoorCaps.VisualSource(closed)));
        }
        return new RoomObjectFrameImages<RoomObjectDraw>(images);
    }

    /// <summary>
    /// Orientation is the outer loop and look the inner one, so draws come grouped by orientation
    /// in table order.
    /// </summary>
    internal static IEnumerable<RoomObjectDrawLists.DrawList> Editable { get {
        foreach (ColoredDoorOrientation orientation in DoorCapOrientations.InTableOrder)
        {
            foreach (DoorCapLook look in DoorCaps.OpeningLooks)
            {
                yield return DrawListOf(BlueDoorCaps.Family.Of(
                    new BlueDoorCaps.Draw(orientation, look)));
            }
        }
    } }

    /// <summary>
    /// Strict form of TryGet for callers that only pass blue-door draws; any other draw raises
    /// InvalidDataException.
    /// </summary>
    internal static RoomObjectDrawLists.DrawList DrawListOf(
        RoomObjectDraw draw)
    {
        if (!TryGet(draw, out RoomObjectDrawLists.DrawList list))
        {
            throw new InvalidDataException(
                $"{draw} is not a blue door cap draw.");
        }
        return list;
    }

    internal static bool TryGet(
        RoomObjectDraw request,
        out RoomObjectDrawLists.DrawList list)
    {
        if (!RoomObjectDrawIdentity.TryFrame(
            request,
            out BlueDoorCaps.Draw door))
        {
            list = default;
            return false;
        }
        // The list covers door.Blocks blocks laid in a line along door.LineAxis.
        list = RoomObjectShapeRun.DrawList(
            request,
            door.Blocks,
            RoomObjectShapeRun.Line(door.LineAxis, door.Blocks));
        return true;
    }

    /// <summary>
    /// Recovers the visual ID of one editable door-cap draw.
    /// </summary>
    internal static string VisualId(RoomObjectDraw request)
    {
        if (!RoomObjectDrawIdentity.TryFrame(
            request,
            out BlueDoorCaps.Draw cap))
        {
            throw new InvalidDataException(
                $"Blue-door draw {request} has no visual ID.");
        }
        string orientation = DoorCapOrientations.VisualName(cap.Orientation);
        // A Shut cap resolves to Open, so both produce the same ID and share one picture; every
        // other look keeps its own name.
        DoorCapLook image = SharedPictures.TryGetValue(cap.Look, out DoorCapLook shared)
            ? shared
            : cap.Look;
        return orientation + "-" + DoorCapLookNames.VisualName(image);
    }

    static readonly Dictionary<DoorCapLook, DoorCapLook>
        SharedPictures = new()
    {
        [DoorCapLook.Shut] = DoorCapLook.Open,
    };

    /// <summary>
    /// SharedPictures is declared above this initializer, so it is already set if DrawFamily calls
    /// VisualId while the family is being built.
    /// </summary>
    internal static RoomObjectFrameFamily<RoomObjectDraw> Family { get; } =
        RoomObjectFrameImageFiles.DrawFamily(
            VisualFileName,
            "Blue-door",
            Editable,
            VisualId);
}
