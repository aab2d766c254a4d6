/*
 * Lays out the open, half-closed and closed escape-gate frames for one visual file, which Extract
 * writes and Load reads through the same Family. Layouts runs once, while Family is initialized.
 * Each frame's draw list from MotherBrainEscapeGateDraws.Family must have a shape, and every frame
 * gets the same single column one block wide and four tall.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Models escape gate visual frames and their drawing data thereof.
/// </summary>
public static partial class RoomObjectEscapeGateVisualFiles
{
    internal const string VisualFileName = "escape-gate.json";

    private static readonly IReadOnlyList<MotherBrainEscapeGateDraw> FrameOrder =
        Ensure.EveryMemberOnce<MotherBrainEscapeGateDraw>(
    [
        MotherBrainEscapeGateDraw.Open,
        MotherBrainEscapeGateDraw.HalfClosed,
        MotherBrainEscapeGateDraw.Closed,
    ]);

    /// <summary>
    /// Each frame is entered under its draw list rather than its enum value, so the family is keyed
    /// by RoomObjectDraw.
    /// </summary>
    internal static RoomObjectFrameFamily<RoomObjectDraw> Family { get; } =
        new(VisualFileName,
            "Escape-gate",
            Layouts());

    /// <summary>Extracts the escape-gate frames from <paramref name="bus"/> into
    /// <paramref name="directory"/> as usual asset-extraction writes.</summary>
    public static void Extract(ISnesAddressSpace bus, string directory) =>
        RoomObjectFrameImageFiles.Extract(bus, directory, Family);

    /// <summary>Loads the installed Escape-gate visual store.</summary>
    public static InstalledRoomObjectPictures Load(string directory) =>
        new(RoomObjectFrameImageFiles.Load(directory, Family));

    private static List<RoomObjectFamilyFrame<RoomObjectDraw>> Layouts()
    {
        var layouts = new List<RoomObjectFamilyFrame<RoomObjectDraw>>();
        foreach (var frame in FrameOrder)
        {
            var drawList = MotherBrainEscapeGateDraws.Family.Of(frame);
            // Because Layouts runs in Family's static initializer, a frame without a shape makes
            // the class fail on first use with a TypeInitializationException wrapping this error.
            if (!RoomObjectDrawIdentity.TryShape(MotherBrainEscapeGateDraws.Family, drawList, out var shape))
            {
                throw new InvalidOperationException(
                    $"Escape-gate frame {frame} has no shape.");
            }

            // One column run from the origin, four blocks tall, covers the whole gate; the key
            // comes from the enum frame while the entry is filed under its draw list.
            layouts.Add(new RoomObjectFamilyFrame<RoomObjectDraw>(
                drawList,
                RoomObjectShapeRun.Layout(
                    drawList,
                    shape,
                    [RoomObjectShapeRun.Column(
                        Offset16<RoomBlocks>.Zero,
                        4)]),
                MotherBrainEscapeGateDrawKeys.Installed.Of(frame)));
        }

        return layouts;
    }
}
