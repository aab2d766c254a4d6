using SuperMetroid.Core;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>The draws that compose Brinstar Crateria >= escape's "Kraid room" entity_room_processing_sub_C004 on the first frame it is on screen. Every draw that routine issues is an overwrite that repaints its whole footprint, so the backdrop is left out rather than painted over itself. The overwrite-based rooms have no such routine; there the simulation of the frame distinguishes the overwrites from the draws that layer.</summary>
internal static partial class KraidRoomObjectDraws
{
    /// <summary>
    /// Each frame is looked up in the defined Kraid room shapes, so the room's draws come from that
    /// table and are not built per frame.
    /// </summary>
    internal static RoomObjectDrawFamily<KraidRoomDraw> Family { get; } = new(
        "Kraid room",
        frame => RoomObjectDrawFamily<KraidRoomDraw>.Defined(KraidRoomObjectDrawDefinitions.Shapes, frame));

    /// <summary>A breakup stage of Kraid's crumbling block that is also drawn whenever the room is on screen (one of #s16,0DB4AC, #s16,0DB4B4 or #s16,0DB4BC). The first and last tables hold the two stages that overwrite their square; the middle table is one drawn on top of #20 air. Each stage keeps only the squares it paints, so laying the stage onto the backdrop repaints one quadrant rather than the whole room.</summary>
    internal static RoomObjectDrawFamily<CrumbleDraw> CrumbleFamily { get; } = new(
        "Kraid room crumble",
        frame => RoomObjectDrawFamily<BlockBreakupStage>.Defined(KraidRoomObjectDrawDefinitions.CrumbleShapes, frame.Stage));

    /// <summary>
    /// Only the stage is carried, so two crumble draws of the same stage compare equal as record
    /// structs.
    /// </summary>
    internal readonly partial record struct CrumbleDraw(BlockBreakupStage Stage);

    /// <summary>
    /// Lets callers name a breakup stage directly; the family pairs it with its defined squares.
    /// </summary>
    internal static RoomObjectFrameDraw<CrumbleDraw> Crumble(BlockBreakupStage stage) =>
        CrumbleFamily.Of(new CrumbleDraw(stage));
}
