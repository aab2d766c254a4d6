/*
 * Builds the typewriter caret's glow: one segment that steps through every glow step, played by a
 * single animation that stays on the last step.
 */
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Frontend.Intro;

internal static partial class IntroTextGlowAnimations
{
    /// <summary>
    /// Ticks each step except the last stays on screen. With the four glow steps, the first three
    /// last 5 ticks each, 15 ticks in all, before the final step.
    /// </summary>
    private const int GlowFrameTicks = 5;

    /// <summary>
    /// SkipLast(1) keeps the final step out of the timed frames so it can be appended as a
    /// HeldFrame, which has no tick count.
    /// </summary>
    internal static AnimationSegments<IntroTextGlowSegment, IntroTextGlowStep, NoAnimationCue> Segments { get; }
        = new(new Dictionary<IntroTextGlowSegment, AnimationBeat<IntroTextGlowStep, NoAnimationCue>[]>
        {
            [IntroTextGlowSegment.Glowing] = IntroTextGlowStep.All
                .SkipLast(1)
                .Select(step => new AnimationBeat<IntroTextGlowStep, NoAnimationCue>.Frame(step, GlowFrameTicks))
                .Concat(new AnimationBeat<IntroTextGlowStep, NoAnimationCue>[]
                {
                    new AnimationBeat<IntroTextGlowStep, NoAnimationCue>.HeldFrame(IntroTextGlowStep.All[^1]),
                })
                .ToArray(),
        });

    /// <summary>
    /// Plays the whole Glowing segment, and AnimationEnd.Holds keeps the animation on its held last
    /// step once it reaches it.
    /// </summary>
    internal static Animation<IntroTextGlowSegment> Glowing { get; } = new(
        [Segments.Whole(IntroTextGlowSegment.Glowing)],
        AnimationEnd.Holds);
}
