/*
 * Builds the four Ripper flight animations. Each named segment is a four-beat frame sequence made
 * by Flying. StartingAt wraps each whole segment in a looping animation stored under the same key.
 * Callers fetch a starting animation through StartingWith and step playback against Segments.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Ripper;

/// <summary>
/// Gathers the named Ripper segments and the looping animations that start them.
/// </summary>
internal static partial class RipperAnimations
{
    /// <summary>
    /// Declared before StartingAt because static initializers in one file run in textual order and
    /// StartingAt reads Segments through Whole. The three frames passed to Flying fill its steady,
    /// dimmer and brighter slots in that order.
    /// </summary>
    internal static AnimationSegments<RipperSegment, EnemyFrameId, NoAnimationCue> Segments { get; } =
        new (new Dictionary<RipperSegment, AnimationBeat<EnemyFrameId, NoAnimationCue>[]>
        {
            [RipperSegment.GrappleRipperMovingLeft] =
                Flying(EnemyFrameId.GrappleRipperFlyingLeftFlameMedium, EnemyFrameId.GrappleRipperFlyingLeftFlameShort, EnemyFrameId.GrappleRipperFlyingLeftFlameLong),
            [RipperSegment.GrappleRipperMovingRight] =
                Flying(EnemyFrameId.GrappleRipperFlyingRightFlameMedium, EnemyFrameId.GrappleRipperFlyingRightFlameShort, EnemyFrameId.GrappleRipperFlyingRightFlameLong),
            [RipperSegment.RipperMovingRight] =
                Flying(EnemyFrameId.RipperFlyingRightEyeLit, EnemyFrameId.RipperFlyingRightEyeDark, EnemyFrameId.RipperFlyingRightEyeGlinting),
            [RipperSegment.RipperMovingLeft] =
                Flying(EnemyFrameId.RipperFlyingLeftEyeLit, EnemyFrameId.RipperFlyingLeftEyeDark, EnemyFrameId.RipperFlyingLeftEyeGlinting)
        });

    /// <summary>
    /// Every segment defined above has exactly one entry here, and each animation is a loop of that
    /// single whole segment.
    /// </summary>
    internal static Dictionary<RipperSegment, Animation<RipperSegment>> StartingAt { get; } =
        new ()
        {
            [RipperSegment.GrappleRipperMovingLeft] = Animation<RipperSegment>.Looping([Segments.Whole(RipperSegment.GrappleRipperMovingLeft)]),
            [RipperSegment.GrappleRipperMovingRight] = Animation<RipperSegment>.Looping([Segments.Whole(RipperSegment.GrappleRipperMovingRight)]),
            [RipperSegment.RipperMovingRight] = Animation<RipperSegment>.Looping([Segments.Whole(RipperSegment.RipperMovingRight)]),
            [RipperSegment.RipperMovingLeft] = Animation<RipperSegment>.Looping([Segments.Whole(RipperSegment.RipperMovingLeft)])
        };

    /// <summary>
    /// A segment with no entry in StartingAt makes the dictionary indexer throw
    /// KeyNotFoundException.
    /// </summary>
    internal static Animation<RipperSegment> StartingWith(RipperSegment segment) =>
        StartingAt[segment];

    /// <summary>
    /// The steady frame appears twice, so it fills half of each cycle. For example, the grapple
    /// Ripper moving left shows FlameMedium for 8, FlameShort for 7, FlameMedium for 8, then
    /// FlameLong for 7, which is 30 duration units per loop.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue>[] Flying(
        EnemyFrameId steady, EnemyFrameId dimmer, EnemyFrameId brighter) =>
        new[] { Show(steady, 8), Show(dimmer, 7), Show(steady, 8), Show(brighter, 7) };

    private static AnimationBeat<EnemyFrameId, NoAnimationCue> Show(EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, NoAnimationCue>.Frame(frame, duration);
}
