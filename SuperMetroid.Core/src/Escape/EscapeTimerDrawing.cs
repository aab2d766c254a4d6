/*
 * Checks the timer, the sprite buffer and the presentation, then hands the drawing to the
 * presentation together with the sprite sheet. The sheet is not checked here.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Escape.Artwork;

namespace SuperMetroid.Core.Escape;

public static partial class EscapeTimerDrawing
{
    public static void Draw(EscapeTimer timer, SpriteFrameBuffer sprites, EscapeTimerPresentation presentation, SpriteSheet sheet)
    {
        Ensure.NotNull(timer, nameof(timer));
        Ensure.NotNull(sprites, nameof(sprites));
        Ensure.NotNull(presentation, nameof(presentation));
        presentation.Draw(timer, sprites, sheet);
    }
    /// <summary>
    /// Registers a name only, since this static class holds no state.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EscapeTimerDrawing)))
        {
            return;
        }
        StateGraphName __stateOwnName = new StateGraphName("SuperMetroid.Core.Escape.EscapeTimerDrawing");
        __registry.Name(typeof(EscapeTimerDrawing), __stateOwnName);
    }
}
