using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Tiles;
using SuperMetroid.Core;
using SuperMetroid.Core.Bosses.Draygon;
using SuperMetroid.Core.Bosses.Draygon.Artwork;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Materializes Draygon's disintegrating-cannon frames from their room-object tile rows, laid out
/// by the direction each frame faces.
/// </summary>
public static partial class RoomObjectDraygonCannonVisualFiles
{
    /// <summary>
    /// Every frame in FrameOrder is looked up here when Layouts runs, so each DraygonCannonDraw
    /// member needs a facing entry before it can be laid out.
    /// </summary>
    private static readonly IReadOnlyDictionary<DraygonCannonDraw, HorizontalDirection> Facings =
        new Dictionary<DraygonCannonDraw, HorizontalDirection>
        {
            [DraygonCannonDraw.MouthRightLv3] = HorizontalDirection.Right,
            [DraygonCannonDraw.MouthRightLv2] = HorizontalDirection.Right,
            [DraygonCannonDraw.MouthRightLv1] = HorizontalDirection.Right,
            [DraygonCannonDraw.MouthRightLv0] = HorizontalDirection.Right,
            [DraygonCannonDraw.MouthLeftLv3] = HorizontalDirection.Left,
            [DraygonCannonDraw.MouthLeftLv2] = HorizontalDirection.Left,
            [DraygonCannonDraw.MouthLeftLv1] = HorizontalDirection.Left,
            [DraygonCannonDraw.MouthLeftLv0] = HorizontalDirection.Left,
            [DraygonCannonDraw.ShotRight0] = HorizontalDirection.Right,
            [DraygonCannonDraw.ShotRight1] = HorizontalDirection.Right,
            [DraygonCannonDraw.ShotRight2] = HorizontalDirection.Right,
            [DraygonCannonDraw.ShotLeft0] = HorizontalDirection.Left,
            [DraygonCannonDraw.ShotLeft1] = HorizontalDirection.Left,
            [DraygonCannonDraw.ShotLeft2] = HorizontalDirection.Left,
        };

    /// <summary>
    /// The two facings mirror each other. The left half row starts one column width in, at
    /// (ColumnWidthTiles, 0), where the right one starts at zero. Each pipe row starts at its
    /// side's origin and moves ColumnWidthTiles across per tile.
    /// </summary>
    private static readonly Dictionary<HorizontalDirection, RoomObjectShapeRun[]> RowsByFacing =
        new()
        {
            [HorizontalDirection.Right] =
            [
                RoomObjectShapeRun.Row(Offset16<RoomBlocks>.Zero, DraygonCannonLayout.HalfTiles),
                RoomObjectShapeRun.Row(
                    DraygonCannonLayout.RightPipeOrigin,
                    DraygonCannonLayout.ColumnTiles,
                    xStepTiles: DraygonCannonLayout.ColumnWidthTiles),
            ],
            [HorizontalDirection.Left] =
            [
                RoomObjectShapeRun.Row(
                    new Offset16<RoomBlocks>(DraygonCannonLayout.ColumnWidthTiles, 0),
                    DraygonCannonLayout.HalfTiles),
                RoomObjectShapeRun.Row(
                    DraygonCannonLayout.LeftPipeOrigin,
                    DraygonCannonLayout.ColumnTiles,
                    xStepTiles: DraygonCannonLayout.ColumnWidthTiles),
            ],
        };

    internal const string VisualFileName = "draygon-cannons.json";

    /// <summary>
    /// This follows the enum's declared order, so it holds every DraygonCannonDraw member. That is
    /// why Facings must cover all of them.
    /// </summary>
    private static readonly IReadOnlyList<DraygonCannonDraw> FrameOrder =
    [
        .. EnumOrder.Values<DraygonCannonDraw>(),
    ];

    /// <summary>
    /// This is built during type initialization. A frame with no shape throws there, and the class
    /// then fails with TypeInitializationException on any use.
    /// </summary>
    internal static RoomObjectFrameFamily<DraygonCannonDraw> Family { get; } =
        new(VisualFileName,
            "Draygon disintegrating-cannon visual",
            Layouts());

    /// <summary>Extracts the Draygon disintegrating-cannon frames from <paramref name="bus"/> into
    /// <paramref name="directory"/>.</summary>
    public static void Extract(ISnesAddressSpace bus, string directory) =>
        RoomObjectFrameImageFiles.Extract(bus, directory, Family);

    /// <summary>Loads the installed Draygon disintegrating-cannon visual store.</summary>
    public static InstalledDraygonCannonFrames Load(string directory) =>
        new(RoomObjectFrameImageFiles.Load(directory, Family));

    private static List<RoomObjectFamilyFrame<DraygonCannonDraw>> Layouts()
    {
        var layouts = new List<RoomObjectFamilyFrame<DraygonCannonDraw>>();
        foreach (var frame in FrameOrder)
        {
            var drawList = DraygonCannonDraws.Family.Of(frame);
            if (!RoomObjectDrawIdentity.TryShape(DraygonCannonDraws.Family, drawList, out var shape))
            {
                throw new InvalidOperationException(
                    $"Draygon cannon frame {frame} has no shape.");
            }

            layouts.Add(new RoomObjectFamilyFrame<DraygonCannonDraw>(
                frame,
                RoomObjectFrameLayout.Of(
                    drawList,
                    shape,
                    Ensure.Listed(RowsByFacing, Ensure.Listed(Facings, frame))),
                DraygonCannonDrawKeys.Installed.Of(frame)));
        }

        return layouts;
    }
}
