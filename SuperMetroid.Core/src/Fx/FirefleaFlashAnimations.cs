/*
 * Builds one looping animation whose single segment steps the flash shade from 0 up to 6 and back
 * down to 1, so each loop restarts at 0 without doubling either end.
 */
namespace SuperMetroid.Core.Fx;

using System.Collections.Generic;
using SuperMetroid.Core.Animation;

internal static partial class FirefleaFlashAnimations
{
    internal static AnimationSegments<FirefleaFlashSegment, FirefleaFlashShade, NoAnimationCue> Segments { get; } = new(
        new Dictionary<FirefleaFlashSegment, AnimationBeat<FirefleaFlashShade, NoAnimationCue>[]>
        {
            [FirefleaFlashSegment.Flashing] =
            [
                Show(0), Show(1), Show(2), Show(3), Show(4), Show(5), Show(6),
                Show(5), Show(4), Show(3), Show(2), Show(1),
            ],
        });

    internal static Animation<FirefleaFlashSegment> Flashing { get; } =
        Animation<FirefleaFlashSegment>.Looping([Segments.Whole(FirefleaFlashSegment.Flashing)]);

    /// <summary>
    /// Every beat is a frame holding one shade for a duration of 6, giving a twelve-beat cycle.
    /// </summary>
    private static AnimationBeat<FirefleaFlashShade, NoAnimationCue> Show(int level) =>
        new AnimationBeat<FirefleaFlashShade, NoAnimationCue>.Frame(new FirefleaFlashShade(level), 6);
}
