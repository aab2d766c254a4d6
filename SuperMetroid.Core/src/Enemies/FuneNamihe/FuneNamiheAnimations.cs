/*
 * Defines the frame-and-cue timelines for Fune and Namihe facing each way, and the animation that
 * starts from each timeline. Each idle timeline holds a single closed-mouth frame. Each spit
 * timeline opens the mouth step by step and emits a Fire cue carrying the facing, then a
 * spit-sound cue, at the widest point. It then closes the mouth again and ends with a
 * finish-activity cue. StartingAt chains every spit timeline into the matching idle timeline and
 * holds there. StartingWith is the lookup into that table.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.FuneNamihe;

internal static partial class FuneNamiheAnimations
{
    /// <summary>
    /// Maps each segment to its ordered beats. It must stay above StartingAt, which reads it:
    /// static initializers in one file run in textual order, so moving it below would make
    /// StartingAt's initializer read it before it is set.
    /// </summary>
    internal static AnimationSegments<FuneNamiheSegment, EnemyFrameId, FuneNamiheCue> Segments
    {
        get;
    } = new(new Dictionary<FuneNamiheSegment, AnimationBeat<EnemyFrameId, FuneNamiheCue>[]>
    {
        [FuneNamiheSegment.FuneIdleLeft] =
        [
            Hold(EnemyFrameId.FuneFacingLeftMouthClosed)
        ],
        [FuneNamiheSegment.FuneActiveLeft] =
        [
            ..FuneSpit(EnemyFrameId.FuneFacingLeftMouthClosed,
                EnemyFrameId.FuneFacingLeftMouthOpening, EnemyFrameId.FuneFacingLeftMouthHalfOpen,
                EnemyFrameId.FuneFacingLeftMouthOpen, HorizontalDirection.Left,
                EnemyFrameId.FuneFacingLeftMouthWide)
        ],
        [FuneNamiheSegment.FuneIdleRight] =
        [
            Hold(EnemyFrameId.FuneFacingRightMouthClosed)
        ],
        [FuneNamiheSegment.FuneActiveRight] =
        [
            ..FuneSpit(EnemyFrameId.FuneFacingRightMouthClosed,
                EnemyFrameId.FuneFacingRightMouthOpening, EnemyFrameId.FuneFacingRightMouthHalfOpen,
                EnemyFrameId.FuneFacingRightMouthOpen, HorizontalDirection.Right,
                EnemyFrameId.FuneFacingRightMouthWide)
        ],
        [FuneNamiheSegment.NamiheIdleLeft] =
        [
            Hold(EnemyFrameId.NamiheFacingLeftMouthClosed)
        ],
        [FuneNamiheSegment.NamiheActiveLeft] =
        [
            ..NamiheSpit(EnemyFrameId.NamiheFacingLeftMouthClosed,
                EnemyFrameId.NamiheFacingLeftMouthOpening, EnemyFrameId.NamiheFacingLeftMouthHalfOpen,
                EnemyFrameId.NamiheFacingLeftMouthOpen, EnemyFrameId.NamiheFacingLeftMouthWide,
                HorizontalDirection.Left, EnemyFrameId.NamiheFacingLeftMouthWidest)
        ],
        [FuneNamiheSegment.NamiheIdleRight] =
        [
            Hold(EnemyFrameId.NamiheFacingRightMouthClosed)
        ],
        [FuneNamiheSegment.NamiheActiveRight] =
        [
            ..NamiheSpit(EnemyFrameId.NamiheFacingRightMouthClosed,
                EnemyFrameId.NamiheFacingRightMouthOpening, EnemyFrameId.NamiheFacingRightMouthHalfOpen,
                EnemyFrameId.NamiheFacingRightMouthOpen, EnemyFrameId.NamiheFacingRightMouthWide,
                HorizontalDirection.Right, EnemyFrameId.NamiheFacingRightMouthWidest)
        ]
    });
    /// <summary>
    /// Each active animation plays its spit segment once and then the idle segment of the same
    /// species and facing, holding that closed-mouth frame; idle animations hold from the start. A
    /// Fune spit that ends on the opening frame therefore snaps back to closed.
    /// </summary>
    internal static Dictionary<FuneNamiheSegment, Animation<FuneNamiheSegment>> StartingAt
    {
        get;
    } = new()
    {
        [FuneNamiheSegment.FuneIdleLeft] = new([Segments.Whole(FuneNamiheSegment.FuneIdleLeft)],
            AnimationEnd.Holds),
        [FuneNamiheSegment.FuneActiveLeft] = new([
            Segments.Whole(FuneNamiheSegment.FuneActiveLeft),
            Segments.Whole(FuneNamiheSegment.FuneIdleLeft)
        ], AnimationEnd.Holds),
        [FuneNamiheSegment.FuneIdleRight] = new([Segments.Whole(FuneNamiheSegment.FuneIdleRight)],
            AnimationEnd.Holds),
        [FuneNamiheSegment.FuneActiveRight] = new([
            Segments.Whole(FuneNamiheSegment.FuneActiveRight),
            Segments.Whole(FuneNamiheSegment.FuneIdleRight)
        ], AnimationEnd.Holds),
        [FuneNamiheSegment.NamiheIdleLeft] = new([Segments.Whole(FuneNamiheSegment.NamiheIdleLeft)],
            AnimationEnd.Holds),
        [FuneNamiheSegment.NamiheActiveLeft] = new([
            Segments.Whole(FuneNamiheSegment.NamiheActiveLeft),
            Segments.Whole(FuneNamiheSegment.NamiheIdleLeft)
        ], AnimationEnd.Holds),
        [FuneNamiheSegment.NamiheIdleRight] = new([Segments.Whole(FuneNamiheSegment.NamiheIdleRight)],
            AnimationEnd.Holds),
        [FuneNamiheSegment.NamiheActiveRight] = new([
            Segments.Whole(FuneNamiheSegment.NamiheActiveRight),
            Segments.Whole(FuneNamiheSegment.NamiheIdleRight)
        ], AnimationEnd.Holds)
    };

    /// <summary>
    /// Plain indexer lookup: the eight segments above all have entries, and any other value throws
    /// KeyNotFoundException.
    /// </summary>
    internal static Animation<FuneNamiheSegment> StartingWith(FuneNamiheSegment segment) =>
        StartingAt[segment];

    /// <summary>
    /// Fune opens through four frames lasting 16+8+8+8 = 40 before both cues fire at the same
    /// point, Fire before the sound. The wide frame and the closing steps then take another
    /// 16+8+8+8 = 40, for 80 in total.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, FuneNamiheCue>[] FuneSpit(EnemyFrameId mouthClosed,
        EnemyFrameId mouthOpening, EnemyFrameId mouthHalfOpen, EnemyFrameId mouthOpen,
        HorizontalDirection facing, EnemyFrameId mouthWide) =>
    [
        Show(mouthClosed, 16),
        Show(mouthOpening, 8),
        Show(mouthHalfOpen, 8),
        Show(mouthOpen, 8),
        Cue(new FuneNamiheCue.Fire(facing)),
        Cue(new FuneNamiheCue.Signal(FuneNamiheCueKind.SpitSound)),
        Show(mouthWide, 16),
        Show(mouthOpen, 8),
        Show(mouthHalfOpen, 8),
        Show(mouthOpening, 8),
        Cue(new FuneNamiheCue.Signal(FuneNamiheCueKind.FinishActivity))
    ];

    /// <summary>
    /// Namihe opens through five frames of 8 each (40) before the cues, one step more than Fune. It
    /// then shows widest and three closing frames, 4 × 8 = 32 more, for 72 in total. Its closing
    /// stops at half-open rather than the opening frame.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, FuneNamiheCue>[] NamiheSpit(EnemyFrameId mouthClosed,
        EnemyFrameId mouthOpening, EnemyFrameId mouthHalfOpen, EnemyFrameId mouthOpen,
        EnemyFrameId mouthWide, HorizontalDirection facing, EnemyFrameId mouthWidest) =>
    [
        Show(mouthClosed, 8),
        Show(mouthOpening, 8),
        Show(mouthHalfOpen, 8),
        Show(mouthOpen, 8),
        Show(mouthWide, 8),
        Cue(new FuneNamiheCue.Fire(facing)),
        Cue(new FuneNamiheCue.Signal(FuneNamiheCueKind.SpitSound)),
        Show(mouthWidest, 8),
        Show(mouthWide, 8),
        Show(mouthOpen, 8),
        Show(mouthHalfOpen, 8),
        Cue(new FuneNamiheCue.Signal(FuneNamiheCueKind.FinishActivity))
    ];

    /// <summary>
    /// A held frame carries no duration and is all an idle segment contains. Show gives a timed
    /// frame, and Cue gives an event beat with no frame.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, FuneNamiheCue> Hold(EnemyFrameId frame) =>
        new AnimationBeat<EnemyFrameId, FuneNamiheCue>.HeldFrame(frame);

    private static AnimationBeat<EnemyFrameId, FuneNamiheCue> Show(EnemyFrameId frame,
        int duration) => new AnimationBeat<EnemyFrameId, FuneNamiheCue>.Frame(frame, duration);

    private static AnimationBeat<EnemyFrameId, FuneNamiheCue> Cue(FuneNamiheCue cue) =>
        new AnimationBeat<EnemyFrameId, FuneNamiheCue>.Event(cue);
}
