/*
 * Runs the Ceres departure after gameplay, holding for sixty updates at full brightness and then
 * fading, with Brightness reporting the fade's level.
 */
#nullable enable
using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Core.Frontend.CeresCinematics;

public sealed partial class CeresDepartureState : IStateGraphNode
{
    public CeresDeparturePhase Phase { get; private set; }
    public UpdateCountdown Hold { get; } = UpdateCountdown.Lasting(60);
    private readonly ScreenFade fade = new(DisplayBrightness.Full);

    // Holds the scene for a fixed count of updates, then fades to black.
    public bool StepAfterGameplay()
    {
        if (Phase == CeresDeparturePhase.Holding) {
            // The update that ends the hold only switches phase and still returns false, so
            // darkening starts on the next call.
            if (Hold.Step()) Phase = CeresDeparturePhase.FadingToBlack;
            return false;
        }
        // Once fading has begun, the result comes from the fade alone.
        return fade.Darken();
    }

    public DisplayBrightness Brightness => fade.Level;
}
