/*
 * Two draw families for Tourian access objects. One resolves a frame's shape from the access shape
 * table. The other resolves shapes from the crumble shape table, keyed by the block-breakup stage
 * held in a CrumbleDraw.
 */
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Areas.Tourian;

internal static partial class TourianAccessDraws
{
    internal static RoomObjectDrawFamily<TourianAccessDraw> Family { get; } =
        new("Tourian access", frame => RoomObjectDrawFamily<TourianAccessDraw>.Defined(TourianAccessObjectDrawDefinitions.Shapes, frame));

    /// <summary>
    /// Wraps the stage in a CrumbleDraw so the crumble family can key its shape lookup on that
    /// stage.
    /// </summary>
    internal static RoomObjectFrameDraw<CrumbleDraw> Crumble(BlockBreakupStage stage) =>
        CrumbleFamily.Of(new CrumbleDraw(stage));

    internal static RoomObjectDrawFamily<CrumbleDraw> CrumbleFamily { get; } =
        new("Tourian access crumble", frame => RoomObjectDrawFamily<BlockBreakupStage>.Defined(TourianAccessObjectDrawDefinitions.CrumbleShapes, frame.Stage));

    internal readonly record struct CrumbleDraw(BlockBreakupStage Stage);
}
