/*
 * Drives one fade's animation through a player built from that fade's segments and animation. The
 * constructor starts the player at once, StartAfter swaps in one that begins after the given
 * number of updates, and each Step call advances whichever player is current.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Bosses.MotherBrain;

public sealed partial class MotherBrainFadeProgress
{
    internal MotherBrainFadeProgress(MotherBrainFade fade)
    {
        Fade = Ensure.NotNull(fade, nameof(fade));
        Player = AnimationPlayer<MotherBrainFadeSegment, MotherBrainFadeImage, NoAnimationCue>.Starting(fade.Segments, fade.Animation);
    }
    internal AnimationPlayer<MotherBrainFadeSegment, MotherBrainFadeImage, NoAnimationCue> Player { get; private set; }
    internal MotherBrainFade Fade { get; }
    public bool IsOver => Player.HasStopped;

    /// <summary>
    /// Replaces the player instead of changing it, so IsOver and Step follow the delayed player
    /// from then on.
    /// </summary>
    internal void StartAfter(int updates)
    {
        Player = AnimationPlayer<MotherBrainFadeSegment, MotherBrainFadeImage, NoAnimationCue>.StartingAfter(Fade.Segments, Fade.Animation, updates);
    }
    internal MotherBrainFadeImage? Step()
    {
        return Player.StepToNewFrame();
    }
}
