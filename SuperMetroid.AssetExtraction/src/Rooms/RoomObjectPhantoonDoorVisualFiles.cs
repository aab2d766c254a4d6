/*
 * Builds the frame layouts for the Phantoon door from its known block shapes, then passes them to
 * the shared frame-image code, which extracts frames from the cartridge into a directory or
 * reloads them from there. Layouts runs once, when the type initializes Family, and visits each
 * frame in FrameOrder.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using System;
using System.Linq;
using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Bosses.Phantoon;
using SuperMetroid.Core.Bosses.Phantoon.Artwork;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Rooms;

public static partial class RoomObjectPhantoonDoorVisualFiles
{
    public const string VisualFileName = "phantoon-door.json";

    /// <summary>
    /// The order of this list fixes the order in which layouts are built and added to Family.
    /// </summary>
    private static readonly IReadOnlyList<PhantoonDoorDraw> FrameOrder = Ensure.EveryMemberOnce(
        new[]
        {
            PhantoonDoorDraw.FightDoor,
            PhantoonDoorDraw.RestoredDoor
        },
        """
        [
                PhantoonDoorDraw.FightDoor,
                PhantoonDoorDraw.RestoredDoor,
            ]
        """);

    /// <summary>
    /// FrameOrder is declared above this property, so it is already set when Layouts runs from this
    /// initializer.
    /// </summary>
    internal static RoomObjectFrameFamily<PhantoonDoorDraw> Family { get; }
        = new(VisualFileName, "Phantoon door", Layouts());
    public static void Extract(
        ISnesAddressSpace bus,
        string directory)
    {
        RoomObjectFrameImageFiles.Extract(bus, directory, Family);
    }

    public static InstalledPhantoonDoorFrames Load(string directory)
    {
        return new InstalledPhantoonDoorFrames(
            RoomObjectFrameImageFiles.Load(directory, Family));
    }

    private static List<RoomObjectFamilyFrame<PhantoonDoorDraw>> Layouts()
    {
        List<RoomObjectFamilyFrame<PhantoonDoorDraw>> layouts = new();
        foreach (PhantoonDoorDraw frame in FrameOrder)
        {
            RoomObjectDraw draw = PhantoonDoorDraws.Family.Of(frame);
            if (!RoomObjectDrawIdentity.TryShape(PhantoonDoorDraws.Family, draw, out RoomBlockShape? described))
            {
                // A frame with no known shape stops type initialization, so Extract and Load
                // cannot be used at all.
                throw new InvalidOperationException($"Phantoon door frame {frame} has no shape.");
            }

            RoomBlockShape shape = described!;
            // Builds one vertical run for each distinct column, in ascending X order. Each run
            // starts at row 0 and is as long as the number of cells in that column. For example,
            // cells (0,0), (0,1) and (1,0) give a column of 2 at (0,0) and a column of 1 at (1,0).
            RoomObjectShapeRun[] runs = shape.Cells
                .Select(cell => cell.Cell.X)
                .Distinct()
                .Order()
                .Select(column => RoomObjectShapeRun.Column(
                    new Offset16<RoomBlocks>(column, 0),
                    shape.Cells.Count(cell => cell.Cell.X == column)))
                .ToArray();
            layouts.Add(new RoomObjectFamilyFrame<PhantoonDoorDraw>(
                frame,
                RoomObjectFrameLayout.Of(draw, shape, runs),
                PhantoonDoorDrawKeys.Installed.Of(frame)));
        }

        return layouts;
    }
}
