/*
 * Builds the six linked-restoration draws, bomb-block and contact-crumble restores in horizontal,
 * vertical and square layouts, and links them to linked-restores.json. The two restoration lists
 * are built from ExportOrder, and Family and All both turn them into draw lists with Export, bomb
 * draws first. VisualId maps each draw to a fixed string from its draw type and layout.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
namespace SuperMetroid.AssetExtraction.Rooms;
public static partial class RoomObjectLinkedRestoreVisualFiles
{
    internal const string VisualFileName = "linked-restores.json";
    /// <summary>
    /// Sets the order of both restoration lists. It has to come before them because their
    /// initializers enumerate it at once through ToArray.
    /// </summary>
    static readonly BlockArrangement[] ExportOrder =
    {
        BlockArrangement.Horizontal,
        BlockArrangement.Vertical,
        BlockArrangement.Square,
    };
    internal static IReadOnlyList<RoomObjectFrameDraw<BombBlockRestoreDraw>>
        BombBlockRestorations { get; } = ExportOrder
        .Select(layout => LinkedRestoreObjectFamily.BombBlockDraws.Of(new BombBlockRestoreDraw(layout)))
        .ToArray();
    internal static IReadOnlyList<RoomObjectFrameDraw<ContactCrumbleRestoreDraw>>
        ContactCrumbleRestorations { get; } = ExportOrder
        .Select(layout => LinkedRestoreObjectFamily.ContactCrumbleDraws.Of(
            new ContactCrumbleRestoreDraw(layout)))
        .ToArray();
    /// <summary>
    /// Calls Select on both lists as soon as it is built, so those lists must be declared above it
    /// to be set first.
    /// </summary>
    internal static RoomObjectFrameFamily<RoomObjectDraw> Family { get; } = RoomObjectFrameImageFiles.DrawFamily(
        VisualFileName,
        "linked restorations",
        BombBlockRestorations.Select(Export)
            .Concat(ContactCrumbleRestorations.Select(Export)),
        VisualId);

    public static void Extract(Cartridge.ISnesAddressSpace bus, string directory)
        => RoomObjectFrameImageFiles.Extract(bus, directory, Family);

    public static InstalledRoomObjectPictures Load(string directory)
        => new(RoomObjectFrameImageFiles.Load(directory, Family));

    internal static IEnumerable<RoomObjectDrawLists.DrawList> All
        => BombBlockRestorations.Select(Export)
            .Concat(ContactCrumbleRestorations.Select(Export));
    /// <summary>
    /// Ensure.NotNull is the first argument, so it runs before draw.Frame is read. The frame's
    /// layout picks the run arrangement for its blocks.
    /// </summary>
    internal static RoomObjectDrawLists.DrawList Export(
        RoomObjectFrameDraw<BombBlockRestoreDraw> draw)
        => RoomObjectShapeRun.DrawList(
            Ensure.NotNull(draw, nameof(draw)),
            draw.Frame.Blocks,
            RoomObjectShapeRun.Arrangement(draw.Frame.Layout));

    internal static RoomObjectDrawLists.DrawList Export(
        RoomObjectFrameDraw<ContactCrumbleRestoreDraw> draw)
        => RoomObjectShapeRun.DrawList(
            Ensure.NotNull(draw, nameof(draw)),
            draw.Frame.Blocks,
            RoomObjectShapeRun.Arrangement(draw.Frame.Layout));

    /// <summary>
    /// The inner switch takes the layout from the draw's frame and rejects any other draw type. The
    /// outer switch then pairs type with layout, so a bomb draw laid out as Square gives
    /// "bomb-square". A layout outside the three listed falls through to the same error.
    /// </summary>
    internal static string VisualId(RoomObjectDraw draw) => (draw, layout: draw switch
    {
        RoomObjectFrameDraw<BombBlockRestoreDraw> bomb => bomb.Frame.Layout,
        RoomObjectFrameDraw<ContactCrumbleRestoreDraw> crumble
            => crumble.Frame.Layout,
        _ => throw new InvalidDataException(
            $"{draw} is not a linked restoration draw."),
    }) switch
    {
        (RoomObjectFrameDraw<BombBlockRestoreDraw>,
            BlockArrangement.Horizontal) => "bomb-horizontal",
        (RoomObjectFrameDraw<BombBlockRestoreDraw>,
            BlockArrangement.Vertical) => "bomb-vertical",
        (RoomObjectFrameDraw<BombBlockRestoreDraw>,
            BlockArrangement.Square) => "bomb-square",
        (RoomObjectFrameDraw<ContactCrumbleRestoreDraw>,
            BlockArrangement.Horizontal) => "crumble-horizontal",
        (RoomObjectFrameDraw<ContactCrumbleRestoreDraw>,
            BlockArrangement.Vertical) => "crumble-vertical",
        (RoomObjectFrameDraw<ContactCrumbleRestoreDraw>,
            BlockArrangement.Square) => "crumble-square",
        _ => throw new InvalidDataException(
            $"{draw} is not a linked restoration draw."),
    };
}
