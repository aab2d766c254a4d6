/*
 * Extracts eye-door frame images from the cartridge address space and loads them back from a
 * directory, using shared frame-image helpers configured by Family under eye-doors.json. Each
 * draw, for both sides and each look, gets a draw list built from its line of blocks and a visual
 * ID. The two clear looks share one ID. On load, the mirrored opening clear picture is made by
 * flipping the shared clear image rather than read from its own entry.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

public static partial class RoomObjectEyeDoorVisualFiles
{
    internal const string VisualFileName = "eye-doors.json";

    private static readonly IReadOnlyDictionary<EyeDoorOrientation, string> SideNames = new Dictionary<EyeDoorOrientation, string>
    {
        [EyeDoorOrientation.Left] = "left",
        [EyeDoorOrientation.Right] = "right",
    };

    /// <summary>
    /// Maps draws whose picture comes from another draw rather than their own image. Editable
    /// leaves these draws out.
    /// </summary>
    private static readonly Dictionary<RoomObjectDraw, RoomObjectDraw> SharedPictures = new()
    {
        [EyeDoorObjectDrawDefinitions.MirroredOpeningClear] = EyeDoorDraws.Family.Of(
            new EyeDoorDraws.Draw(EyeDoorLook.Clear, EyeDoorOrientation.Left)),
    };

    private const string SharedClearKey = "left-eye-clear";

    /// <summary>
    /// Keep this above Family. Static initializers run in text order, and Family is built from
    /// VisualId and Editable, which read this map and SharedPictures.
    /// </summary>
    private static readonly Dictionary<RoomObjectDraw, string> VisualKeys = PublishedKeys();

    internal static RoomObjectFrameFamily<RoomObjectDraw> Family { get; } = RoomObjectFrameImageFiles.DrawFamily(
        VisualFileName,
        "Eye-door",
        Editable,
        VisualId);

    public static void Extract(ISnesAddressSpace bus, string directory) =>
        RoomObjectFrameImageFiles.Extract(bus, directory, Family);

    public static InstalledRoomObjectPictures Load(string directory) =>
        new(WithMirroredOpeningClear(RoomObjectFrameImageFiles.Load(directory, Family)));

    /// <summary>
    /// Copies all loaded frames and adds the mirrored opening clear entry as the SharedClear image
    /// flipped horizontally. If frames already holds that key, the initializer's Add throws.
    /// </summary>
    private static RoomObjectFrameImages<RoomObjectDraw> WithMirroredOpeningClear(RoomObjectFrameImages<RoomObjectDraw> frames) =>
        new(new Dictionary<RoomObjectDraw, RoomObjectFrameImage>(frames.All)
        {
            {
                EyeDoorObjectDrawDefinitions.MirroredOpeningClear,
                frames.Image(EyeDoorObjectDrawDefinitions.SharedClear).MirroredHorizontally()
            },
        });

    /// <summary>
    /// Covers both sides times Clear plus each table look, with sides in the outer loop. For
    /// example, three table looks give eight lists, the four left ones first.
    /// </summary>
    internal static IEnumerable<RoomObjectDrawLists.DrawList> All =>
        from side in new[] { EyeDoorOrientation.Left, EyeDoorOrientation.Right }
        from look in new[] { EyeDoorLook.Clear }.Concat(EyeDoorLookNames.TableOrder)
        select DrawListOf(EyeDoorDraws.Family.Of(new EyeDoorDraws.Draw(look, side)));

    internal static IEnumerable<RoomObjectDrawLists.DrawList> Editable =>
        All.Where(draw => !SharedPictures.ContainsKey(draw.Draw));

    internal static RoomObjectDrawLists.DrawList DrawListOf(RoomObjectDraw draw)
    {
        if (!TryGet(draw, out var list)) throw new InvalidDataException($"{draw} is not a eye door draw.");
        return list;
    }

    internal static bool TryGet(RoomObjectDraw request, out RoomObjectDrawLists.DrawList list)
    {
        // Requests that don't resolve to an eye-door draw frame report false with a default list
        // instead of throwing.
        if (!RoomObjectDrawIdentity.TryFrame<EyeDoorDraws.Draw>(request, out var structure))
        {
            list = default;
            return false;
        }

        // The list is a single run of the structure's blocks laid along its line axis.
        list = RoomObjectShapeRun.DrawList(
            request,
            structure.Blocks,
            RoomObjectShapeRun.Line(structure.LineAxis, structure.Blocks));
        return true;
    }

    internal static string VisualId(RoomObjectDraw request) =>
        VisualKeys.TryGetValue(request, out var key) ? key : throw new InvalidDataException($"Eye-door draw {request} has no visual ID.");

    private static Dictionary<RoomObjectDraw, string> PublishedKeys()
    {
        // Both clear looks map to one key so they share a picture. The Add calls below throw if a
        // table look repeats or is Clear, since that key would already exist.
        var result = new Dictionary<RoomObjectDraw, string>
        {
            [EyeDoorDraws.Family.Of(new EyeDoorDraws.Draw(EyeDoorLook.Clear, EyeDoorOrientation.Left))] = SharedClearKey,
            [EyeDoorDraws.Family.Of(new EyeDoorDraws.Draw(EyeDoorLook.Clear, EyeDoorOrientation.Right))] = SharedClearKey,
        };
        foreach (var (side, sideName) in SideNames)
            foreach (var look in EyeDoorLookNames.TableOrder)
                result.Add(
                    EyeDoorDraws.Family.Of(new EyeDoorDraws.Draw(look, side)),
                    $"{sideName}-{EyeDoorLookNames.VisualName(look)}");
        return result;
    }
}
