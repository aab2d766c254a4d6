/*
 * Builds Ridley fade animations from the image lists in RidleyFadeDefinitions. Shown turns each
 * list into timed frames, Segments keys those frame runs by segment, the Animation properties wrap
 * whole segments, and the four factory methods start players on them. The eye, body and arena
 * animations end by holding, while the alarm leads into a repeating cycle. Each factory call
 * builds a new player, so players share only these static tables.
 */
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Bosses.Ridley;

internal static partial class RidleyFadeAnimations
{
    /// <summary>
    /// The eye fade shows each image for 1 update and then pauses 48. The body fade shows every
    /// image but the last at 2 updates each and then holds BodyFade.End. The arena reveal gives 3
    /// updates to each image.
    /// </summary>
    internal static AnimationSegments<RidleyFadeSegment, RidleyFadeImage, NoAnimationCue> Segments { get; } = new(
        new Dictionary<RidleyFadeSegment, AnimationBeat<RidleyFadeImage, NoAnimationCue>[]>
        {
            [RidleyFadeSegment.EyesFadingIn] = [.. Shown(RidleyFadeDefinitions.EyeFade.Images, updates: 1),
                new AnimationBeat<RidleyFadeImage, NoAnimationCue>.Pause(48)],
            [RidleyFadeSegment.BodyFadingIn] = [.. Shown(RidleyFadeDefinitions.BodyFade.Images.SkipLast(1), updates: 2),
                new AnimationBeat<RidleyFadeImage, NoAnimationCue>.HeldFrame(RidleyFadeDefinitions.BodyFade.End)],
            [RidleyFadeSegment.ArenaRevealing] = [.. Shown(RidleyFadeDefinitions.ArenaReveal.Images, updates: 3)],
            [RidleyFadeSegment.AlarmCycling] = [.. Shown(RidleyFadeDefinitions.SelfDestructAlarm.Images, updates: 1)],
            [RidleyFadeSegment.AlarmFirstCycle] = [.. Shown(RidleyFadeDefinitions.SelfDestructAlarm.Images.Skip(1), updates: 1)],
        });
    /// <summary>
    /// Each of these three plays one whole segment with AnimationEnd.Holds. Alarm instead moves
    /// from its first-cycle segment into a repeating segment.
    /// </summary>
    internal static Animation<RidleyFadeSegment> EyeFade { get; } = new([Segments.Whole(RidleyFadeSegment.EyesFadingIn)], AnimationEnd.Holds);
    internal static Animation<RidleyFadeSegment> BodyFade { get; } = new([Segments.Whole(RidleyFadeSegment.BodyFadingIn)], AnimationEnd.Holds);
    internal static Animation<RidleyFadeSegment> ArenaReveal { get; } = new([Segments.Whole(RidleyFadeSegment.ArenaRevealing)], AnimationEnd.Holds);
    /// <summary>
    /// The alarm plays one cycle without the first image (15 updates), then repeats the full
    /// 16-image cycle.
    /// </summary>
    internal static Animation<RidleyFadeSegment> Alarm { get; } = Animation<RidleyFadeSegment>.LeadingInto([Segments.Whole(RidleyFadeSegment.AlarmFirstCycle)], [Segments.Whole(RidleyFadeSegment.AlarmCycling)]);
    internal static AnimationPlayer<RidleyFadeSegment, RidleyFadeImage, NoAnimationCue> EyesFadingIn() => AnimationPlayer<RidleyFadeSegment, RidleyFadeImage, NoAnimationCue>.Starting(Segments, EyeFade);
    /// <summary>
    /// The body and arena players start through StartingAfter with counts 2 and 1. The eye and
    /// alarm players use Starting.
    /// </summary>
    internal static AnimationPlayer<RidleyFadeSegment, RidleyFadeImage, NoAnimationCue> BodyFadingIn() => AnimationPlayer<RidleyFadeSegment, RidleyFadeImage, NoAnimationCue>.StartingAfter(Segments, BodyFade, 2);
    internal static AnimationPlayer<RidleyFadeSegment, RidleyFadeImage, NoAnimationCue> ArenaRevealing() => AnimationPlayer<RidleyFadeSegment, RidleyFadeImage, NoAnimationCue>.StartingAfter(Segments, ArenaReveal, 1);
    internal static AnimationPlayer<RidleyFadeSegment, RidleyFadeImage, NoAnimationCue> AlarmCycling() => AnimationPlayer<RidleyFadeSegment, RidleyFadeImage, NoAnimationCue>.Starting(Segments, Alarm);
    /// <summary>
    /// Each image becomes one frame lasting the given number of updates, in the input order.
    /// </summary>
    private static IEnumerable<AnimationBeat<RidleyFadeImage, NoAnimationCue>> Shown(IEnumerable<RidleyFadeImage> images, int updates) => images.Select(image => new AnimationBeat<RidleyFadeImage, NoAnimationCue>.Frame(image, updates));
}
