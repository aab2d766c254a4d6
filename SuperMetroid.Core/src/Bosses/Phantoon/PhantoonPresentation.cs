/*
 * Advances Phantoon's body presentation one frame at a time, with the frame context fixed at
 * construction. The fade-in step runs only on frames where the fade cadence is due, and recolours
 * the body from its health band. The static wave helper grows or shrinks an amplitude and reports
 * when shrinking ends.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>
/// Phantoon's frequency-gated body presentation over one current frame context.
/// </summary>
internal sealed partial class PhantoonPresentation
{
    private readonly EnemyFrameContext _frameContext;

    internal PhantoonPresentation(EnemyFrameContext frameContext)
    {
        _frameContext = frameContext;
    }

    /// <summary>The body-fade Frequency step of the continuing fade-in.</summary>
    internal void AdvancePhantoonFadeIn(
        RoomEnemyPlace body,
        PhantoonEnemyState state,
        int steps)
    {
        // Nothing happens on frames off the fade cadence or once the fade has finished.
        if (!PhantoonCadenceDefinitions.FadeStep.IsDue(_frameContext.FrameCounter) ||
            state.BodyFade.IsFinished)
            return;
        int? offset = state.BodyFade.TakeStep(steps);
        // A null offset means no step remained, so the colours are set to the completed fade
        // instead.
        if (offset.HasValue)
            state.Colours.Fade(
                PhantoonBodyLook.Health(HealthBand(body)), offset.Value, steps);
        else
            state.Colours.CompleteFade();
    }

    /// <summary>
    /// Steps a wave's displayed amplitude, reporting when shrinking completes.
    /// </summary>
    internal static bool AdvancePhantoonWaveAmplitude(
        PhantoonWaveState wave,
        UnsignedSixteenSixteen change,
        UnsignedSixteenSixteen maximum)
    {
        if (wave.AmplitudeShrinking)
        {
            // When the amplitude is slower than one change, it drops to zero and true reports that
            // shrinking has finished.
            if (wave.Amplitude.IsSlowerThan(change))
            {
                wave.Amplitude = UnsignedSixteenSixteen.Zero;
                return true;
            }
            wave.Amplitude = wave.Amplitude - change;
        }
        else
        {
            wave.Amplitude = wave.Amplitude + change;
            // Growth is capped at the maximum, and growing never returns true.
            if (!wave.Amplitude.IsSlowerThan(maximum))
                wave.Amplitude = maximum;
        }
        return false;
    }

    /// <summary>The health body-colour band of a Phantoon body.</summary>
    internal static PhantoonHealthBand HealthBand(RoomEnemyPlace body)
        => PhantoonHealthBand.Of(body.Health);
}
