/*
 * Builds the grapple-block frame family: a fixed frame order becomes drawn blocks, and each drawn
 * block becomes a one-run horizontal draw list. Those lists, paired with a frame-to-name mapping,
 * form the family that Extract writes from the cartridge bus and Load reads back from a directory.
 * Both public entry points share the one static Family, so writing and reading use the same frame
 * order and visual IDs.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// The grapple-block family's two schemaed files: the shared frame list every installed layer
/// reads, and the manifest that names those frames, cells, and layers. One visible layout per
/// distinct frame.
/// </summary>
public static partial class RoomObjectGrappleBlockVisualFiles
{
    /// <summary>
    /// File name handed to DrawFamily; Extract and Load both go through Family, so both use this
    /// same name.
    /// </summary>
    internal const string VisualFileName = "grapple-blocks.json";

    /// <summary>
    /// Sets the order of All and therefore of Frames. It is declared above Family because static
    /// initializers run in textual order, so FrameOrder is set before Family is built, even if
    /// DrawFamily enumerates Frames straight away.
    /// </summary>
    private static readonly System.Collections.Generic.IReadOnlyList<global::SuperMetroid.Core.Rooms.RoomObjects.GrappleBlockDraw> FrameOrder =
    [
        global::SuperMetroid.Core.Rooms.RoomObjects.GrappleBlockDraw.Intact,
        global::SuperMetroid.Core.Rooms.RoomObjects.GrappleBlockDraw.Rock,
        global::SuperMetroid.Core.Rooms.RoomObjects.GrappleBlockDraw.Pieces,
        global::SuperMetroid.Core.Rooms.RoomObjects.GrappleBlockDraw.Dust,
        global::SuperMetroid.Core.Rooms.RoomObjects.GrappleBlockDraw.Blank,
    ];

    /// <summary>
    /// Names each draw by recovering its GrappleBlockDraw frame with FrameOf and mapping that frame
    /// through VisualId, which throws for any value outside the five named frames.
    /// </summary>
    internal static RoomObjectFrameFamily<RoomObjectDraw> Family { get; } = RoomObjectFrameImageFiles.DrawFamily(
        VisualFileName,
        "Grapple-block",
        Frames,
        draw => VisualId(RoomObjectDrawIdentity.FrameOf<global::SuperMetroid.Core.Rooms.RoomObjects.GrappleBlockDraw>(draw, "Grapple-block")));

    public static void Extract(ISnesAddressSpace bus, string directory) => RoomObjectFrameImageFiles.Extract(bus, directory, Family);

    public static global::SuperMetroid.Core.Rooms.RoomObjects.InstalledRoomObjectPictures Load(string directory) =>
        new(RoomObjectFrameImageFiles.Load(directory, Family));

    internal static string VisualId(global::SuperMetroid.Core.Rooms.RoomObjects.GrappleBlockDraw frame) => frame switch
    {
        global::SuperMetroid.Core.Rooms.RoomObjects.GrappleBlockDraw.Intact => "intact",
        global::SuperMetroid.Core.Rooms.RoomObjects.GrappleBlockDraw.Rock => "rock",
        global::SuperMetroid.Core.Rooms.RoomObjects.GrappleBlockDraw.Pieces => "pieces",
        global::SuperMetroid.Core.Rooms.RoomObjects.GrappleBlockDraw.Dust => "dust",
        global::SuperMetroid.Core.Rooms.RoomObjects.GrappleBlockDraw.Blank => "blank",
        _ => throw new System.InvalidOperationException($"Undefined {nameof(global::SuperMetroid.Core.Rooms.RoomObjects.GrappleBlockDraw)} {frame}.")
    };

    /// <summary>Every drawn frame, in frame order.</summary>
    internal static System.Collections.Generic.IEnumerable<global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectGrappleBlockDrawDefinitions.DrawnBlock> All
    {
        get
        {
            foreach (global::SuperMetroid.Core.Rooms.RoomObjects.GrappleBlockDraw frame in FrameOrder)
            {
                // Drawn gives the block for one frame; Frames takes that block's Draw and
                // Collision to build the frame's draw list.
                yield return global::SuperMetroid.Core.Rooms.RoomObjects.GrappleBlockObjectDraws.Drawn(frame);
            }
        }
    }

    /// <summary>The drawn blocks as a table, one single-run draw list per frame.</summary>
    internal static System.Collections.Generic.IEnumerable<RoomObjectDrawLists.DrawList> Frames =>
        All.Select(draw => RoomObjectDrawListExport.SingleRun(
            global::SuperMetroid.Core.Rooms.RoomObjects.GrappleBlockObjectDraws.Family.Of(draw.Draw),
            RoomObjectRunDirection.Horizontal,
            [draw.Collision]));

    /// <summary>
    /// Registers this class's name, the GrappleBlockDraw enum and a sequence of it, then the family
    /// type's own registration; when Begin returns false for this type, none of it runs.
    /// </summary>
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(RoomObjectGrappleBlockVisualFiles))) { return; }
        __registry.Name(typeof(RoomObjectGrappleBlockVisualFiles), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Rooms.RoomObjectGrappleBlockVisualFiles", []));
        __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.GrappleBlockDraw>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.GrappleBlockDraw", []), false);
        __registry.Sequence<global::SuperMetroid.Core.Rooms.RoomObjects.GrappleBlockDraw>();
        RoomObjectFrameFamily<RoomObjectDraw>.__StateRegister(__registry);
    }
}
