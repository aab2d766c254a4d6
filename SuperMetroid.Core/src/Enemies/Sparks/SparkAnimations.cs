/*
 * Defines the Spark enemy's animation data. It holds four beat sequences of frame holds and
 * tangibility cues, plus one ready-made Animation per segment that starts playback at that
 * segment. StartingAt is built from whole segments of Segments, and StartingWith looks a plan up
 * by segment. __StateRegister records the names and generic types involved with a state-graph
 * registry.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using System;
using System.Collections.Generic;
using EnemyFrame = SuperMetroid.Core.Enemies.Artwork.EnemyFrameId;

namespace SuperMetroid.Core.Enemies.Sparks;

/// <summary>
/// Canonical Spark presentation geometry. Frame holds are in type-local
/// animation frames and the events occupy zero holding frames.
/// </summary>
internal static partial class SparkAnimations
{
    /// <summary>
    /// FlickerOn places BecomeTangible before its first frame and then holds 1+2+1+2+1+2+1+1+2+2 =
    /// 15 frames. FlickerOut holds 2+2+1+1+1+1 = 8 frames before BecomeIntangible. Active and
    /// Emitter each cycle through four 3-frame holds, 12 frames a pass.
    /// </summary>
    internal static AnimationSegments<SparkSegment, EnemyFrame, SparkCue> Segments { get; } =
        new(new Dictionary<SparkSegment, AnimationBeat<EnemyFrame, SparkCue>[]>
        {
            [SparkSegment.FlickerOn] =
            [
                Cue(new SparkCue(SparkCueKind.BecomeTangible)),

                Show(EnemyFrame.SparkLargeCross, 1),
                Show(EnemyFrame.PointAtOrigin, 2),
                Show(EnemyFrame.SparkLargeCross, 1),
                Show(EnemyFrame.PointAtOrigin, 2),
                Show(EnemyFrame.SparkLargeSlant, 1),
                Show(EnemyFrame.PointAtOrigin, 2),
                Show(EnemyFrame.SparkLargeSlant, 1),
                Show(EnemyFrame.PointAtOrigin, 1),
                Show(EnemyFrame.SparkLargeCrossScattering, 2),
                Show(EnemyFrame.SparkLargeSlantScattering, 2)
            ],
            [SparkSegment.Active] =
            [
                Show(EnemyFrame.SparkSmallCross, 3),
                Show(EnemyFrame.SparkSmallSlantTrailing, 3),
                Show(EnemyFrame.SparkSmallCrossTrailing, 3),
                Show(EnemyFrame.SparkSmallSlantTrailingFar, 3)
            ],
            [SparkSegment.FlickerOut] =
            [
                Show(EnemyFrame.SparkLargeCross, 2),
                Show(EnemyFrame.SparkLargeSlant, 2),
                Show(EnemyFrame.SparkLargeCrossScattering, 1),
                Show(EnemyFrame.PointAtOrigin, 1),
                Show(EnemyFrame.SparkLargeCrossScattering, 1),
                Show(EnemyFrame.PointAtOrigin, 1),
                Cue(new SparkCue(SparkCueKind.BecomeIntangible))
            ],
            [SparkSegment.Emitter] =
            [
                Show(EnemyFrame.SparkLargeCross, 3),
                Show(EnemyFrame.SparkLargeSlant, 3),
                Show(EnemyFrame.SparkLargeCrossScattering, 3),
                Show(EnemyFrame.SparkLargeSlantScattering, 3)
            ]
        });

    /// <summary>
    /// This is declared after Segments because static initializers in one file run in textual
    /// order, and Segments.Whole would otherwise be called on a null Segments. FlickerOn leads into
    /// Active, Active and Emitter loop, and FlickerOut ends with AnimationEnd.Holds instead of
    /// repeating.
    /// </summary>
    internal static Dictionary<SparkSegment, Animation<SparkSegment>> StartingAt { get; } = new()
    {
        [SparkSegment.FlickerOn] = Animation<SparkSegment>.LeadingInto(
            [Segments.Whole(SparkSegment.FlickerOn)],
            [Segments.Whole(SparkSegment.Active)]),
        [SparkSegment.Active] = Animation<SparkSegment>.Looping([Segments.Whole(SparkSegment.Active)]),
        [SparkSegment.FlickerOut] = new([Segments.Whole(SparkSegment.FlickerOut)], AnimationEnd.Holds),
        [SparkSegment.Emitter] = Animation<SparkSegment>.Looping([Segments.Whole(SparkSegment.Emitter)])
    };

    /// <summary>
    /// Indexes StartingAt directly, so a segment with no entry throws KeyNotFoundException; each of
    /// the four segments defined above has one.
    /// </summary>
    internal static Animation<SparkSegment> StartingWith(SparkSegment segment) => StartingAt[segment];

    /// <summary>
    /// Builds a frame beat showing one artwork frame for the given number of type-local frames.
    /// </summary>
    static AnimationBeat<EnemyFrame, SparkCue> Show(EnemyFrame frame, int duration)
        => new AnimationBeat<EnemyFrame, SparkCue>.Frame(frame, duration);

    static AnimationBeat<EnemyFrame, SparkCue> Cue(SparkCue cue)
        => new AnimationBeat<EnemyFrame, SparkCue>.Event(cue);

    /// <summary>
    /// A false result from Begin ends the call at once, so repeated registration adds nothing.
    /// Otherwise the method names this class and both enums, then registers the segment container,
    /// the animation type and the segment-to-animation dictionary used above.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SparkAnimations))) return;
        __registry.Name(typeof(SparkAnimations), new StateGraphName("SuperMetroid.Core.Enemies.Sparks.SparkAnimations"));
        __registry.Enum<SparkSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Sparks.SparkSegment"));
        __registry.Enum<EnemyFrame>(new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"));
        AnimationSegments<SparkSegment, EnemyFrame, SparkCue>.__StateRegister(__registry);
        Animation<SparkSegment>.__StateRegister(__registry);
        __registry.Dictionary<SparkSegment, Animation<SparkSegment>>();
    }
}
