/*
 * Builds the elevator pad's animation once, in the static constructor: one Idle segment
 * alternating the unlit and lit pad frames, duration 2 each, wrapped as a looping animation.
 * StartingWith then returns that prebuilt animation by segment.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Elevator;

internal static partial class ElevatorAnimations
{
    internal static AnimationSegments<ElevatorSegment,EnemyFrameId,NoAnimationCue> Segments { get; }

    internal static Dictionary<ElevatorSegment,Animation<ElevatorSegment>> StartingAt { get; }

    /// <summary>
    /// Indexes the dictionary directly, so a segment with no entry throws KeyNotFoundException;
    /// only Idle has one.
    /// </summary>
    internal static Animation<ElevatorSegment> StartingWith(ElevatorSegment segment) =>
        StartingAt[segment];

    private static AnimationBeat<EnemyFrameId,NoAnimationCue> Show(
        EnemyFrameId frame,
        int duration) =>
        new AnimationBeat<EnemyFrameId,NoAnimationCue>.Frame(frame,duration);

    static ElevatorAnimations()
    {
        var idle = new Dictionary<
            ElevatorSegment,
            AnimationBeat<EnemyFrameId,NoAnimationCue>[]
        >
        {
            [ElevatorSegment.Idle] =
            [
                Show(EnemyFrameId.ElevatorPadUnlit,2),
                Show(EnemyFrameId.ElevatorPadLit,2),
            ],
        };

        Segments = new AnimationSegments<ElevatorSegment,EnemyFrameId,NoAnimationCue>(idle);
        // Must run after Segments is assigned, since the looping animation is built from
        // Segments.Whole.
        StartingAt = new Dictionary<ElevatorSegment,Animation<ElevatorSegment>>
        {
            [ElevatorSegment.Idle] = Animation<ElevatorSegment>.Looping(
                [Segments.Whole(ElevatorSegment.Idle)]),
        };
    }
}
