using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Abilities;

namespace SuperMetroid.Core.Samus.Colours;

/// <summary>The visor's animation, kept across a savestate restore.</summary>
public sealed partial class SamusVisorShadeState
{
    /// <summary>
    /// The cycle lives on this instance, so its position goes with the state through a savestate
    /// restore.
    /// </summary>
    internal AnimationPlayer<SamusGlowSegment, PictureShade, NoAnimationCue> Cycle { get; } = SamusGlowPlay.Starting(SamusGlowSegment.Of(SamusGlow.VisorCycle));

    /// <summary>Advance the chained <see cref="SamusGlow.VisorCycle"/>, restarting it while the room's visor is not animated; X-ray colouring leaves it untouched.</summary>
    public void Update(SamusColours colours, SamusSpecialColouringKind specialColouringKind, RoomVisorAnimation roomVisorAnimation)
    {
        // The null check comes before the X-ray exit, so a null colours throws even when nothing
        // would be drawn.
        Ensure.NotNull(colours, nameof(colours));

        // Under X-ray colouring the cycle neither steps nor restarts, and the visor colour is not
        // written.
        if (specialColouringKind == SamusSpecialColouringKind.Xray)
        {
            return;
        }

        if (roomVisorAnimation != RoomVisorAnimation.Animated)
        {
            // This restarts on every update while the room's visor is still, so the cycle begins
            // from its start once animation resumes.
            SamusGlowPlay.Restart(Cycle, SamusGlowSegment.Of(SamusGlow.VisorCycle));
        }
        else if (Cycle.StepToNewFrame() is { } shade)
        {
            // The visor is written only when a new frame arrives. Between frames it keeps its last
            // colour.
            colours.ShowVisor(shade);
        }
    }
}
