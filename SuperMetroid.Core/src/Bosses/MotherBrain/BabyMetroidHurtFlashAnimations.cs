/*
 * Builds the hurt flash as an animation that stops after a fixed number of flashing and own-colour
 * blinks, and hands out players that start it.
 */
using SuperMetroid.Core.Animation;
using System.Collections.Generic;

namespace SuperMetroid.Core.Bosses.MotherBrain;

// A hit's flash: Baby's look alternating between flashing and its own
// colours for a few blinks, then stopping.

internal static partial class BabyMetroidHurtFlashAnimations
{
    private const int Blinks = 4;
    private const int LookUpdates = 2;

    /// <summary>
    /// A blink is two frames, flashing and then own colours, each held for 2 updates.
    /// </summary>
    internal static AnimationSegments<BabyMetroidHurtFlashSegment, BabyMetroidHurtLook, NoAnimationCue> Segments { get; } =
        new(new Dictionary<BabyMetroidHurtFlashSegment, AnimationBeat<BabyMetroidHurtLook, NoAnimationCue>[]>
        {
            [BabyMetroidHurtFlashSegment.Blink] =
            [new AnimationBeat<BabyMetroidHurtLook, NoAnimationCue>.Frame(BabyMetroidHurtLook.Flashing, LookUpdates),
            new AnimationBeat<BabyMetroidHurtLook, NoAnimationCue>.Frame(BabyMetroidHurtLook.OwnColours, LookUpdates)],
        });

    /// <summary>
    /// The blink is repeated 4 times, giving 8 looks over 16 updates, and then the animation stops.
    /// </summary>
    internal static Animation.Animation<BabyMetroidHurtFlashSegment> Flash { get; } = new(
            [Segments.Repeated(BabyMetroidHurtFlashSegment.Blink, Blinks)],
            AnimationEnd.Stops
        );
    /// <summary>
    /// Each call returns a new player started at the beginning of the flash.
    /// </summary>
    internal static AnimationPlayer<BabyMetroidHurtFlashSegment, BabyMetroidHurtLook, NoAnimationCue> Starting()
        => AnimationPlayer<BabyMetroidHurtFlashSegment, BabyMetroidHurtLook, NoAnimationCue>.Starting(Segments, Flash);
}
