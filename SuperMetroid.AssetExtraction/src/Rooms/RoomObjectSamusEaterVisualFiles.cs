/*
 * Builds the draw lists and picture files for the eight Samus eater frames, each made of three
 * block rows placed around the mouth. TryGet checks that a draw request belongs to the Samus eater
 * family, finds the frame's third-row start, and lays out rows of 2, 2 and 4 blocks. All runs
 * every frame through DrawListOf, and Family gives that sequence, with VisualId, to the shared
 * frame image code that Extract and Load use to write and read samus-eater.json.
 */
using System.Collections.Immutable;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Rooms;

public static partial class RoomObjectSamusEaterVisualFiles
{
    internal const string VisualFileName = "samus-eater.json";

    /// <summary>
    /// Sets the order in which All yields frames.
    /// </summary>
    private static readonly IReadOnlyList<SamusEaterDraw> FrameOrder = EnumOrder.Values<SamusEaterDraw>();

    /// <summary>
    /// Start of the four-block third row for each frame, in block units: the foliage row, one row
    /// above the mouth on the floor and one row below it on the ceiling, from the mouth's left end
    /// (SamusEaterObjectDrawDefinitions). Each frame needs an entry here for TryGet to find it.
    /// </summary>
    private static readonly IReadOnlyDictionary<SamusEaterDraw, Offset16<RoomBlocks>> FoliageStarts =
        new Dictionary<SamusEaterDraw, Offset16<RoomBlocks>>
        {
            [SamusEaterDraw.FloorIdle] = new(-2, -1),
            [SamusEaterDraw.FloorTeethPeeking] = new(-2, -1),
            [SamusEaterDraw.FloorTeethBared] = new(-2, -1),
            [SamusEaterDraw.FloorFangsOut] = new(-2, -1),
            [SamusEaterDraw.CeilingIdle] = new(-2, 1),
            [SamusEaterDraw.CeilingTeethPeeking] = new(-2, 1),
            [SamusEaterDraw.CeilingTeethBared] = new(-2, 1),
            [SamusEaterDraw.CeilingFangsOut] = new(-2, 1),
        };

    /// <summary>
    /// Passing All hands over an iterator that has not started, so no draw list is built during
    /// static setup. FrameOrder and FoliageStarts come earlier in the text, so they are initialized
    /// before this property.
    /// </summary>
    internal static RoomObjectFrameFamily<RoomObjectDraw> Family { get; } = RoomObjectFrameImageFiles.DrawFamily(
        VisualFileName, "Samus Eater", All, VisualId);

    public static void Extract(ISnesAddressSpace bus, string directory)
        => RoomObjectFrameImageFiles.Extract(bus, directory, Family);

    public static InstalledRoomObjectPictures Load(string directory)
        => new(RoomObjectFrameImageFiles.Load(directory, Family));

    internal static string VisualId(RoomObjectDraw request)
        => VisualId(RoomObjectDrawIdentity.FrameOf<SamusEaterDraw>(request, "Samus Eater draw with a visual ID"));

    /// <summary>
    /// These strings are the keys each frame's picture is stored under. An enum value not listed
    /// here throws.
    /// </summary>
    internal static string VisualId(SamusEaterDraw frame) => frame switch
    {
        SamusEaterDraw.FloorIdle => "floor-idle",
        SamusEaterDraw.FloorTeethPeeking => "floor-teeth-peeking",
        SamusEaterDraw.FloorTeethBared => "floor-teeth-bared",
        SamusEaterDraw.FloorFangsOut => "floor-fangs-out",
        SamusEaterDraw.CeilingIdle => "ceiling-idle",
        SamusEaterDraw.CeilingTeethPeeking => "ceiling-teeth-peeking",
        SamusEaterDraw.CeilingTeethBared => "ceiling-teeth-bared",
        SamusEaterDraw.CeilingFangsOut => "ceiling-fangs-out",
        _ => throw new InvalidOperationException($"Undefined SamusEaterDraw {frame}."),
    };

    /// <summary>
    /// Throwing form of TryGet, used where a request that is not a Samus eater is bad data.
    /// </summary>
    internal static RoomObjectDrawLists.DrawList DrawListOf(RoomObjectDraw draw)
        => TryGet(draw, out var list) ? list : throw new InvalidDataException($"{draw} is not a Samus eater draw.");

    internal static bool TryGet(RoomObjectDraw request, out RoomObjectDrawLists.DrawList list)
    {
        if (!RoomObjectDrawIdentity.TryShape(SamusEaterObjectDraws.Family, request, out var shape))
        {
            // On false, callers must not use list.
            list = default!;
            return false;
        }

        // Every frame that passes the shape check needs an entry in FoliageStarts.
        var foliageStart = Ensure.Listed(
            FoliageStarts, RoomObjectDrawIdentity.FrameOf<SamusEaterDraw>(request, "Samus Eater"));
        // The first two rows cover columns 0 to 1 and -2 to -1 of the mouth row. For a floor
        // frame, the start (-2, -1) puts the four-block row across columns -2 to 1, one row above.
        list = RoomObjectShapeRun.DrawList(request, shape,
        [
            RoomObjectShapeRun.Row(new(0, 0), 2),
            RoomObjectShapeRun.Row(new(-2, 0), 2),
            RoomObjectShapeRun.Row(foliageStart, 4),
        ]);
        return true;
    }

    internal static IEnumerable<RoomObjectDrawLists.DrawList> All
    {
        get
        {
            // A frame that TryGet rejects makes DrawListOf throw partway through enumeration.
            foreach (var frame in FrameOrder)
                yield return DrawListOf(SamusEaterObjectDraws.Family.Of(frame));
        }
    }
}
