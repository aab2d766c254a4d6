/*
 * Builds the grey door cap frame family. Draws lists every cap draw, first the cleared face for
 * each orientation and then each orientation with each opening look, and All turns each draw into
 * a draw list of one straight line of blocks. The family pairs those lists with VisualId's names.
 * Extract and Load both go through that family, so the names written to disk match the names read
 * back.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// One grey door cap's entire schemaed identity: a frame file listing the cleared faces for each
/// orientation and the grey faces for each opening look, each drawn as a single line of blocks.
/// </summary>
public static partial class RoomObjectGreyDoorVisualFiles
{
    internal const string VisualFileName = "grey-doors.json";

    /// <summary>
    /// All is passed as a lazy sequence and VisualId as the naming function; both resolve a draw
    /// through TryFrame.
    /// </summary>
    internal static RoomObjectFrameFamily<RoomObjectDraw> Family { get; } = RoomObjectFrameImageFiles.DrawFamily(VisualFileName, "Grey-door", All, VisualId);

    public static void Extract(ISnesAddressSpace bus, string directory) => RoomObjectFrameImageFiles.Extract(bus, directory, Family);

    public static InstalledRoomObjectPictures Load(string directory) => new(RoomObjectFrameImageFiles.Load(directory, Family));

    /// <summary>Every grey-door cap draw's table, cleared faces first.</summary>
    internal static IEnumerable<RoomObjectDrawLists.DrawList> All
    {
        get
        {
            foreach (RoomObjectDraw draw in Draws())
            {
                yield return DrawListOf(draw);
            }
        }
    }

    /// <summary>One draw's table.</summary>
    internal static RoomObjectDrawLists.DrawList DrawListOf(RoomObjectDraw draw) =>
        TryGet(draw, out RoomObjectDrawLists.DrawList list) ? list : throw new InvalidDataException($"{draw} is not a grey door cap draw.");

    /// <summary>
    /// Returns false with a default list when the request is not a grey door cap draw; otherwise
    /// the list covers frame.Blocks with a single Line run along frame.LineAxis.
    /// </summary>
    internal static bool TryGet(RoomObjectDraw request, out RoomObjectDrawLists.DrawList list)
    {
        bool found = RoomObjectDrawIdentity.TryFrame(request, out GreyDoorCaps.Draw frame);
        list = found ? RoomObjectShapeRun.DrawList(request, frame.Blocks, [RoomObjectShapeRun.Line(frame.LineAxis, frame.Blocks)]) : default;
        return found;
    }

    /// <summary>The stable name of an object's picture on disk — <c>grey-</c> plus orientation and look, or <c>clear-</c> plus orientation for a cleared face.</summary>
    internal static string VisualId(RoomObjectDraw request)
    {
        if (!RoomObjectDrawIdentity.TryFrame(request, out GreyDoorCaps.Draw frame))
        {
            throw new InvalidDataException($"Grey-door draw {request} has no visual ID.");
        }

        string orientation = DoorCapOrientations.VisualName(frame.Orientation);
        // A cleared face is named by its orientation alone; a grey face adds the look's visual
        // name after the orientation, giving grey-<orientation>-<look>.
        return frame.IsCleared ? $"clear-{orientation}" : $"grey-{orientation}-{DoorCapLookNames.VisualName(frame.Look)}";
    }

    private static IEnumerable<RoomObjectDraw> Draws()
    {
        foreach (ColoredDoorOrientation orientation in DoorCapOrientations.InTableOrder)
        {
            yield return GreyDoorCaps.Family.Of(GreyDoorCaps.Draw.ClearedOf(orientation));
        }

        // Orientation is the outer loop, so all looks of one orientation sit next to each other.
        // With O orientations and L opening looks the sequence holds O + O×L draws, for example 4
        // + 4×3 = 16 when O is 4 and L is 3.
        foreach (ColoredDoorOrientation orientation in DoorCapOrientations.InTableOrder)
        {
            foreach (DoorCapLook look in DoorCaps.OpeningLooks)
            {
                yield return GreyDoorCaps.Family.Of(new GreyDoorCaps.Draw(orientation, look));
            }
        }
    }

    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(RoomObjectGreyDoorVisualFiles))) { return; }
        __registry.Name(typeof(RoomObjectGreyDoorVisualFiles), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Rooms.RoomObjectGreyDoorVisualFiles", []));
        RoomObjectFrameFamily<RoomObjectDraw>.__StateRegister(__registry);
        // Registers VisualId as a method under its full signature; the factory returns the
        // delegate only for a null target, matching a static method.
        __registry.Method<global::System.Func<RoomObjectDraw, string>>("SuperMetroid.AssetExtraction.Rooms.RoomObjectGreyDoorVisualFiles::VisualId(SuperMetroid.Core.Rooms.RoomObjects.RoomObjectDraw)", __target => __target is not null ? null : (VisualId));
    }
}
