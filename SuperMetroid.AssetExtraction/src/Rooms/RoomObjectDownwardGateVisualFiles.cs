/*
 * Extracts and reloads the downward gate pictures. FrameOrder lists six column states, then left
 * and right triggers for four colors. Draws maps each one to a room-object draw, and All turns
 * those into draw lists through TryGet, which picks the run shape from the draw's described part.
 * VisualId gives each frame a fixed name, and Family combines the file name, lists and names for
 * the shared extractor and loader.
 */
using Cartridge = SuperMetroid.AssetExtraction.Cartridge;
using InvalidDataException = System.IO.InvalidDataException;
using InvalidOperationException = System.InvalidOperationException;
using RoomObjects = SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Writes and reloads the downward gate's column states and colored trigger lines.
/// </summary>
public static partial class RoomObjectDownwardGateVisualFiles
{
    /// <summary>
    /// Family uses this name, so Extract writes this file and Load reads it back.
    /// </summary>
    internal const string VisualFileName = "downward-gates.json";
    /// <summary>
    /// The order sets the picture order: column states from open to closed, then trigger pairs in
    /// blue, red, green and yellow order, left before right.
    /// </summary>
    private static readonly IReadOnlyList<RoomObjects.DownwardGateDraw> FrameOrder = Core.Ensure.EveryMemberOnce([
        RoomObjects.DownwardGateDraw.Open,
        RoomObjects.DownwardGateDraw.QuarterLowered,
        RoomObjects.DownwardGateDraw.HalfLowered,
        RoomObjects.DownwardGateDraw.ThreeQuartersLowered,
        RoomObjects.DownwardGateDraw.FullyLowered,
        RoomObjects.DownwardGateDraw.Closed,
        RoomObjects.DownwardGateDraw.TriggerBlueLeft,
        RoomObjects.DownwardGateDraw.TriggerBlueRight,
        RoomObjects.DownwardGateDraw.TriggerRedLeft,
        RoomObjects.DownwardGateDraw.TriggerRedRight,
        RoomObjects.DownwardGateDraw.TriggerGreenLeft,
        RoomObjects.DownwardGateDraw.TriggerGreenRight,
        RoomObjects.DownwardGateDraw.TriggerYellowLeft,
        RoomObjects.DownwardGateDraw.TriggerYellowRight]);

    internal static RoomObjectFrameFamily<RoomObjects.RoomObjectDraw> Family { get; } =
        RoomObjectFrameImageFiles.DrawFamily(VisualFileName, "Downward-gate", All, VisualId);

    public static void Extract(Cartridge.ISnesAddressSpace bus, string directory) =>
        RoomObjectFrameImageFiles.Extract(bus, directory, Family);

    public static RoomObjects.InstalledRoomObjectPictures Load(string directory) =>
        new(RoomObjectFrameImageFiles.Load(directory, Family));

    /// <summary>
    /// Wraps each FrameOrder entry in the gate family's room-object draw, in the same order.
    /// </summary>
    private static IEnumerable<RoomObjects.RoomObjectDraw> Draws()
    {
        foreach (var draw in FrameOrder)
        {
            yield return RoomObjects.DownwardGateObjectDraws.Family.Of(draw);
        }
    }

    /// <summary>
    /// Throws InvalidDataException for any draw outside the gate family. TryGet is the non-throwing
    /// form.
    /// </summary>
    internal static RoomObjectDrawLists.DrawList DrawListOf(RoomObjects.RoomObjectDraw draw) =>
        TryGet(draw, out var list)
            ? list
            : throw new InvalidDataException($"{draw} is not a downward gate draw.");

    /// <summary>
    /// Returns false with a default list when the request is not a gate frame. Otherwise it builds
    /// runs from the frame's described blocks and part.
    /// </summary>
    internal static bool TryGet(RoomObjects.RoomObjectDraw request, out RoomObjectDrawLists.DrawList list)
    {
        // The result is kept so that the description is used only when the request really is a
        // gate frame.
        var isGate = RoomObjectDrawIdentity.TryFrame(request, out RoomObjects.DownwardGateDraw draw);
        var description = RoomObjects.DownwardGateObjectDraws.Describe(draw);
        // The column spans five blocks downward. The right trigger spans two blocks rightward.
        // The left trigger places one block at the origin and one at x = −1, so it reaches
        // left.
        list = isGate
            ? RoomObjectShapeRun.DrawList(
                request,
                description.Blocks,
                description.Part switch
                {
                    RoomObjects.DownwardGatePart.Column =>
                        [RoomObjectShapeRun.Column(new(0, 0), 5)],
                    RoomObjects.DownwardGatePart.RightTrigger =>
                        [RoomObjectShapeRun.Row(new(0, 0), 2)],
                    RoomObjects.DownwardGatePart.LeftTrigger =>
                        [RoomObjectShapeRun.Row(new(0, 0), 1),
                         RoomObjectShapeRun.Row(new(-1, 0), 1)],
                    _ => throw new InvalidOperationException($"Undefined {nameof(RoomObjects.DownwardGatePart)} {description.Part}.")
                })
            : default;
        // The return value matches whether a list was built, so callers can rely on list only when
        // this is true.
        return isGate;
    }

    internal static string VisualId(RoomObjects.RoomObjectDraw request)
    {
        // A draw outside the gate family has no ID and throws.
        if (!RoomObjectDrawIdentity.TryFrame(request, out RoomObjects.DownwardGateDraw draw))
        {
            throw new InvalidDataException($"Downward gate draw list {request} has no visual ID.");
        }
        // Column states are prefixed "column-", and triggers read color, side, then "trigger". A
        // value outside these fourteen throws InvalidDataException.
        return draw switch
        {
            RoomObjects.DownwardGateDraw.Open => "column-open",
            RoomObjects.DownwardGateDraw.QuarterLowered => "column-quarter-lowered",
            RoomObjects.DownwardGateDraw.HalfLowered => "column-half-lowered",
            RoomObjects.DownwardGateDraw.ThreeQuartersLowered => "column-three-quarters-lowered",
            RoomObjects.DownwardGateDraw.FullyLowered => "column-fully-lowered",
            RoomObjects.DownwardGateDraw.Closed => "column-closed",
            RoomObjects.DownwardGateDraw.TriggerBlueLeft => "blue-left-trigger",
            RoomObjects.DownwardGateDraw.TriggerBlueRight => "blue-right-trigger",
            RoomObjects.DownwardGateDraw.TriggerRedLeft => "red-left-trigger",
            RoomObjects.DownwardGateDraw.TriggerRedRight => "red-right-trigger",
            RoomObjects.DownwardGateDraw.TriggerGreenLeft => "green-left-trigger",
            RoomObjects.DownwardGateDraw.TriggerGreenRight => "green-right-trigger",
            RoomObjects.DownwardGateDraw.TriggerYellowLeft => "yellow-left-trigger",
            RoomObjects.DownwardGateDraw.TriggerYellowRight => "yellow-right-trigger",
            _ => throw new InvalidDataException($"Downward gate draw {request} has no visual ID.")
        };
    }

    /// <summary>
    /// Each draw from Draws passes through DrawListOf, so a draw the gate family does not recognize
    /// throws during enumeration.
    /// </summary>
    internal static IEnumerable<RoomObjectDrawLists.DrawList> All
    {
        get
        {
            foreach (var draw in Draws())
            {
                yield return DrawListOf(draw);
            }
        }
    }
}
