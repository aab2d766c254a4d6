using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SuperMetroid.AssetExtraction.Cartridge;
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
    /// Every frame in FrameOrder is looked up here when Layouts runs, so each frame the game draws
    /// needs a facing entry before it can be laid out.
    /// </summary>
    private static readonly IReadOnlyDictionary<DraygonCannonDraw, HorizontalDirection> Facings =
        new Dictionary<DraygonCannonDraw, HorizontalDirection>
        {
            [DraygonCannonDraw.RightShield] = HorizontalDirection.Right,
            [DraygonCannonDraw.RightShieldFlash] = HorizontalDirection.Right,
            [DraygonCannonDraw.RightSparksFlaring] = HorizontalDirection.Right,
            [DraygonCannonDraw.RightSparksSpreading] = HorizontalDirection.Right,
            [DraygonCannonDraw.RightSparksReceding] = HorizontalDirection.Right,
            [DraygonCannonDraw.RightSparksFlat] = HorizontalDirection.Right,
            [DraygonCannonDraw.LeftShield] = HorizontalDirection.Left,
            [DraygonCannonDraw.LeftShieldFlash] = HorizontalDirection.Left,
            [DraygonCannonDraw.LeftSparksFlaring] = HorizontalDirection.Left,
            [DraygonCannonDraw.LeftSparksSpreading] = HorizontalDirection.Left,
            [DraygonCannonDraw.LeftSparksReceding] = HorizontalDirection.Left,
            [DraygonCannonDraw.LeftSparksFlat] = HorizontalDirection.Left,
        };

    /// <summary>
    /// A cannon is two blocks tall and two wide: the column at its origin, then the column on the
    /// side it faces (one block right when facing right, one left when facing left), each drawn
    /// top to bottom.
    /// </summary>
    private static readonly Dictionary<HorizontalDirection, RoomObjectShapeRun[]> RowsByFacing =
        new()
        {
            [HorizontalDirection.Right] =
            [
                RoomObjectShapeRun.Column(Offset16<RoomBlocks>.Zero, 2),
                RoomObjectShapeRun.Column(new Offset16<RoomBlocks>(1, 0), 2),
            ],
            [HorizontalDirection.Left] =
            [
                RoomObjectShapeRun.Column(Offset16<RoomBlocks>.Zero, 2),
                RoomObjectShapeRun.Column(new Offset16<RoomBlocks>(-1, 0), 2),
            ],
        };

    internal const string VisualFileName = "draygon-cannons.json";

    /// <summary>
    /// The frames the game draws, those Facings lists, in the enum's declared order.
    /// </summary>
    private static readonly IReadOnlyList<DraygonCannonDraw> FrameOrder =
    [
        .. EnumOrder.Values<DraygonCannonDraw>().Where(Facings.ContainsKey),
    ];

    /// <summary>
    /// This is built during type initialization. A frame with no shape throws there, and the class
    /// then fails with TypeInitializationException on any use.
    /// </summary>
    internal static RoomObjectFrameFamily<DraygonCannonDraw> Family { get; } =
        new(VisualFileName,
            "Draygon disintegrating-cannon visual",
            Layouts());

    /// <summary>
    /// Where the drawn frames stand in the cartridge is data the repository lacks
    /// (<see cref="RoomObjectDrawSourceDefinitions.DraygonCannon"/> lists none of them).
    /// </summary>
    private static bool AddressesListed =>
        FrameOrder.All(RoomObjectDrawSourceDefinitions.DraygonCannon.ContainsKey);

    /// <summary>Extracts the Draygon disintegrating-cannon frames from <paramref name="bus"/> into
    /// <paramref name="directory"/>; while their addresses are unlisted, no file is written.</summary>
    public static void Extract(ISnesAddressSpace bus, string directory)
    {
        if (AddressesListed)
            RoomObjectFrameImageFiles.Extract(bus, directory, Family);
    }

    /// <summary>Loads the installed Draygon disintegrating-cannon visual store.</summary>
    public static InstalledDraygonCannonFrames Load(string directory) => AddressesListed
        ? new(RoomObjectFrameImageFiles.Load(directory, Family))
        : throw new InvalidDataException("The cartridge addresses of the Draygon cannon frames are not listed, so their frame file is not installed.");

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
