/*
 * Builds the Metroid's animation from frame beats (a frame plus a duration) and cue beats (an
 * event), groups them into named segments, then combines those segments into looping animations
 * keyed by the segment they start at. Static initializers run in textual order, so NucleiPulse
 * must be declared before Segments, and Segments before StartingAt, or the later ones would read
 * null.
 */
using System.Collections.Frozen;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Metroids;

/// <summary>
/// The Metroid's authored animations. The nuclei pulse timing belongs to this species:
/// its transitional frames exist to make that timing read on screen.
/// </summary>
internal static partial class MetroidAnimations
{
    /// <summary>Nuclei pulses between cries (not counting the cry itself).</summary>
    private const int PulsesBetweenCries = 4;

    /// <summary>
    /// The durations of one pulse add up to 16 + 16 + 6 + 10 + 16 = 64.
    /// </summary>
    private static readonly AnimationBeat<EnemyFrameId, MetroidCue>[] NucleiPulse =
    [
        Show(EnemyFrameId.MetroidNucleiDark, 16),
        Show(EnemyFrameId.MetroidNucleiGlowing, 16),
        Show(EnemyFrameId.MetroidNucleiBright, 6),
        Show(EnemyFrameId.MetroidNucleiBrightest, 10),
        Show(EnemyFrameId.MetroidNucleiGlowing, 16)];

    /// <summary>
    /// The draining segment copies the pulse beats and then appends a cue, so the draining sound
    /// fires once after each complete pulse.
    /// </summary>
    internal static AnimationSegments<
        MetroidSegment,
        EnemyFrameId,
        MetroidCue> Segments { get; } = new(
            new Dictionary<
                MetroidSegment,
                AnimationBeat<EnemyFrameId, MetroidCue>[]>
            {
                [MetroidSegment.ChasingSamus] = NucleiPulse,
                [MetroidSegment.ChasingCry] =
                [
                    Cue(new MetroidCue(MetroidCueKind.PlayRandomCry))
                ],
                [MetroidSegment.DrainingSamus] =
                [
                    .. NucleiPulse,
                    Cue(new MetroidCue(MetroidCueKind.PlayDrainingSound))
                ]
            });

    /// <summary>
    /// The chasing loop plays the pulse 4 times (256 in duration) and then the cry cue. ChasingCry
    /// has no entry of its own here.
    /// </summary>
    internal static Dictionary<MetroidSegment, Animation<MetroidSegment>>
        StartingAt { get; } = new()
        {
            [MetroidSegment.ChasingSamus] = Animation<MetroidSegment>.Looping(
                [
                    Segments.Repeated(MetroidSegment.ChasingSamus, PulsesBetweenCries),
                    Segments.Whole(MetroidSegment.ChasingCry)
                ]),
            [MetroidSegment.DrainingSamus] = Animation<MetroidSegment>.Looping(
                [Segments.Whole(MetroidSegment.DrainingSamus)])
        };

    internal static Animation<MetroidSegment> StartingWith(
        MetroidSegment segment)
    {
        // The dictionary indexer throws KeyNotFoundException for ChasingCry or any other segment
        // that is not a key.
        return StartingAt[segment];
    }

    private static AnimationBeat<EnemyFrameId, MetroidCue> Show(
        EnemyFrameId frame,
        int duration)
    {
        return new AnimationBeat<EnemyFrameId, MetroidCue>.Frame(frame, duration);
    }

    /// <summary>
    /// Unlike Show, this builds an event beat that has no duration.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, MetroidCue> Cue(MetroidCue cue)
    {
        return new AnimationBeat<EnemyFrameId, MetroidCue>.Event(cue);
    }
}
