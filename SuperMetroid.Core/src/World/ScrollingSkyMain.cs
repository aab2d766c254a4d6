/*
 * Runs each frame for a scrolling-sky room, moving the sky with the camera's pixel position and
 * the freeze flag, then stepping the escape sequence when an explosion site exists; it always
 * returns no outcome.
 */
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Escape;

namespace SuperMetroid.Core.World;

internal sealed partial class ScrollingSkyMain : IRoomMain
{
    private ScrollingSkyState sky;

    private EscapeExplosionSite explosions;

    public ScrollingSkyMain(ScrollingSkyState sky, EscapeExplosionSite explosions)
    {
        this.sky = sky;
        this.explosions = explosions;
    }

    public RoomMainOutcome Run(RoomMainUpdate update)
    {
        this.sky.ProcessFrame(update.Room.Camera.PixelPosition, update.TimeIsFrozen);
        var escape = this.explosions;
        // Without an explosion site, only the sky is processed.
        if (escape != null)
            update.Escape.StepEscapeRoom(update.Room, escape, null);
        return RoomMainOutcome.None;
    }
}
