using CoreBosses = SuperMetroid.Core.Bosses;
using Cartridge = SuperMetroid.AssetExtraction.Cartridge;
using InvalidDataException = System.IO.InvalidDataException;
using RoomObjects = SuperMetroid.Core.Rooms.RoomObjects;
using Spatial = SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Writes and reloads the Crocomire arena pictures: the whole section and each of its three floor columns.
/// </summary>
public static partial class RoomObjectCrocomireVisualFiles
{
    internal const string VisualFileName = "crocomire-arena.json";

    /// <summary>
    /// The bridge frames first, then the two invisible-wall frames that WallFrames names.
    /// </summary>
    private static readonly IReadOnlyList<CoreBosses.Crocomire.CrocomireArenaMutation> FrameOrder =
        [
            CoreBosses.Crocomire.CrocomireArenaMutation.ClearBridge,
            CoreBosses.Crocomire.CrocomireArenaMutation.CrumbleBridgeBlock,
            CoreBosses.Crocomire.CrocomireArenaMutation.ClearBridgeBlock,
            CoreBosses.Crocomire.CrocomireArenaMutation.ClearInvisibleWall,
            CoreBosses.Crocomire.CrocomireArenaMutation.CreateInvisibleWall
        ];

    private static readonly HashSet<CoreBosses.Crocomire.CrocomireArenaMutation> WallFrames = [.. FrameOrder.Skip(3)];

    internal static RoomObjectFrameFamily<RoomObjects.RoomObjectDraw> Family { get; } =
        RoomObjectFrameImageFiles.DrawFamily(VisualFileName, "Crocomire arena", All, VisualId);

    public static void Extract(Cartridge.ISnesAddressSpace bus, string directory) =>
        RoomObjectFrameImageFiles.Extract(bus, directory, Family);

    public static RoomObjects.InstalledRoomObjectPictures Load(string directory) =>
        new(RoomObjectFrameImageFiles.Load(directory, Family));

    internal static IEnumerable<RoomObjectDrawLists.DrawList> All
    {
        get
        {
            foreach (var mutation in FrameOrder)
            {
                yield return DrawListOf(CoreBosses.Crocomire.CrocomireArenaDraws.Family.Of(mutation));
            }
        }
    }

    internal static RoomObjectDrawLists.DrawList DrawListOf(RoomObjects.RoomObjectDraw draw) =>
        TryGet(draw, out var list)
            ? list
            : throw new InvalidDataException($"{draw} is not a Crocomire arena draw.");

    /// <summary>
    /// A draw outside the arena family returns false with a default list. Wall frames are drawn
    /// as three 8-row columns at x = 0, 1 and 2. A bridge frame is drawn as one row from the
    /// origin, as long as its cell count.
    /// </summary>
    internal static bool TryGet(RoomObjects.RoomObjectDraw draw, out RoomObjectDrawLists.DrawList list)
    {
        if (!RoomObjectDrawIdentity.TryShape(CoreBosses.Crocomire.CrocomireArenaDraws.Family, draw, out var shape))
        {
            list = default;
            return false;
        }
        // Every column frame uses the same 8-row height.
        var rows = 8;
        RoomObjectShapeRun[] columns =
        [
            RoomObjectShapeRun.Column(new(0, 0), rows),
            RoomObjectShapeRun.Column(new(1, 0), rows),
            RoomObjectShapeRun.Column(new(2, 0), rows)
        ];
        RoomObjectShapeRun[] runs =
            WallFrames.Contains(RoomObjectDrawIdentity.FrameOf<CoreBosses.Crocomire.CrocomireArenaMutation>(draw, "Crocomire arena"))
                ? columns
                : [RoomObjectShapeRun.Row(Spatial.Offset16<Spatial.RoomBlocks>.Zero, shape.Cells.Count)];
        list = RoomObjectDrawListExport.Runs(draw, shape, runs);
        return true;
    }

    /// <summary>
    /// FrameOf fails for a draw that is not an arena draw, so only the five arena frames have IDs.
    /// </summary>
    internal static string VisualId(RoomObjects.RoomObjectDraw draw) =>
        CrocomireArenaDrawKeys.Installed.Of(
            RoomObjectDrawIdentity.FrameOf<CoreBosses.Crocomire.CrocomireArenaMutation>(draw, "Crocomire arena"));
}
