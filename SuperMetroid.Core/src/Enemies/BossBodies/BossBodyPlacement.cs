using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.BossBodies;

/// <summary>
/// Where a boss body's far layer draws: its parallax, the same camera the terrain behind it uses.
/// </summary>
public static partial class BossBodyPlacement
{
    /// <summary>
    /// Where a body the bank placed at room position <paramref name="placement"/> draws with the
    /// camera at <paramref name="camera"/>: the same camera the terrain behind it uses, the
    /// parallax BG2 scrolls.
    /// </summary>
    /// <param name="placement">Where the body's anchor is in the room, in room pixels.</param>
    /// <param name="camera">The camera, a room position.</param>
    /// <returns>
    /// Where the far layer draws, in background placement coordinates. Its origin is the room's
    /// top-left, like a piece of tilemap's.
    /// </returns>
    public static Offset16<BackgroundPixels> Shown(
        Position16<RoomPixels> placement,
        Position16<RoomPixels> camera)
        => new(
            CameraPastRoomEdge.CameraPast(camera.X, placement.X),
            CameraPastRoomEdge.CameraPast(camera.Y, placement.Y));

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // A static class has no instances to save, so only its name goes into the registry, with
        // no writer, reader or visitor.
        if (!__registry.Begin(typeof(BossBodyPlacement)))
        {
            return;
        }

        // The name is spelled out in full, so it stays the same even if the type is renamed or
        // moved.
        __registry.Name(
            typeof(BossBodyPlacement),
            new StateGraphName("SuperMetroid.Core.Enemies.BossBodies.BossBodyPlacement"));
    }
}
