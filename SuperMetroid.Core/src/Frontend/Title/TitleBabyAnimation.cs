/*
 * Turns the title baby's ordered pose catalogue into a single segment that shows each pose as a
 * frame of 10, and loops that whole segment. Start hands the segment table and the loop to a fresh
 * showing player.
 */
using System.Linq;
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Frontend.Title;

/// <summary>Title baby's animation from an ordered art catalogue.</summary>
internal static partial class TitleBabyAnimation
{
    /// <summary>
    /// The catalogue order is the playback order, and the one Pulse segment holds every pose, so
    /// adding art lengthens the cycle.
    /// </summary>
    internal static AnimationSegments<TitleBabySegment, TitleBabyPose, NoAnimationCue> Segments { get; } = new(
        new Dictionary<TitleBabySegment, AnimationBeat<TitleBabyPose, NoAnimationCue>[]>
        {
            [TitleBabySegment.Pulse] = TitleSequenceDefinitions.Graphics.BabyAnimation
                .Select(pose => new AnimationBeat<TitleBabyPose, NoAnimationCue>.Frame(pose, 10))
                .ToArray()
        });
    internal static Animation<TitleBabySegment> Pulsing { get; } =
        Animation<TitleBabySegment>.Looping([Segments.Whole(TitleBabySegment.Pulse)]);
    internal static ShowingAnimationPlayer<TitleBabySegment, TitleBabyPose, NoAnimationCue> Start()
        => ShowingAnimationPlayer<TitleBabySegment, TitleBabyPose, NoAnimationCue>.StartShowing(Segments, Pulsing, 1);
}
