/*
 * Builds Skultera's frame timing tables and the animations that play them. Segments maps each swim
 * or turn segment to a beat list that the private helpers put together. StartingAt wraps each list
 * as a looping animation for swimming or a holding one for turning. StartingAt reads Segments
 * while it is being initialised, so Segments must stay declared above it: static initialisers in
 * one file run in textual order, and a Segments moved below would still be null at that point.
 * Callers get a starting animation through StartingWith.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Skultera;

/// <summary>
/// Skultera's phase-duration animation data: each frame is held for a fixed
/// number of ticks. The data is kept as per-segment sequences so a state can
/// start at any segment.
/// </summary>
internal static partial class SkulteraAnimations
{
    /// <summary>
    /// The animation segments. Swimming holds 14t per tail pose.
    /// TurningRight/TurningLeft play the by22/by45/by67/by90 start
    /// followed by the by112/by135/by157/by180 end, declared once per
    /// direction. The end of each turn emits FinishTurn for the behaviour.
    /// </summary>
    internal static AnimationSegments<SkulteraSegment, EnemyFrameId, SkulteraCue> Segments { get; } =
        new(new Dictionary<SkulteraSegment, AnimationBeat<EnemyFrameId, SkulteraCue>[]>
        {
            [SkulteraSegment.SwimmingLeft] = Swimming(
                EnemyFrameId.SkulteraSwimmingLeftTailStraight,
                EnemyFrameId.SkulteraSwimmingLeftTailWaving,
                EnemyFrameId.SkulteraSwimmingLeftTailFlicking),
            [SkulteraSegment.TurningRight] =
            [
                .. TurnStart(
                    EnemyFrameId.SkulteraTurningRightBy22,
                    EnemyFrameId.SkulteraTurningRightBy45,
                    EnemyFrameId.SkulteraTurningRightBy67,
                    EnemyFrameId.SkulteraTurningRightBy90),
                .. TurnEnd(
                    EnemyFrameId.SkulteraTurningRightBy112,
                    EnemyFrameId.SkulteraTurningRightBy135,
                    EnemyFrameId.SkulteraTurningRightBy157,
                    EnemyFrameId.SkulteraTurningRightBy180),
                Cue(new SkulteraCue(SkulteraCueKind.FinishTurn)),
            ],
            [SkulteraSegment.SwimmingRight] = Swimming(
                EnemyFrameId.SkulteraSwimmingRightTailStraight,
                EnemyFrameId.SkulteraSwimmingRightTailWaving,
                EnemyFrameId.SkulteraSwimmingRightTailFlicking),
            [SkulteraSegment.TurningLeft] =
            [
                .. TurnStart(
                    EnemyFrameId.SkulteraTurningLeftBy22,
                    EnemyFrameId.SkulteraTurningLeftBy45,
                    EnemyFrameId.SkulteraTurningLeftBy67,
                    EnemyFrameId.SkulteraTurningLeftBy90),
                .. TurnEnd(
                    EnemyFrameId.SkulteraTurningLeftBy112,
                    EnemyFrameId.SkulteraTurningLeftBy135,
                    EnemyFrameId.SkulteraTurningLeftBy157,
                    EnemyFrameId.SkulteraTurningLeftBy180),
                Cue(new SkulteraCue(SkulteraCueKind.FinishTurn)),
            ],
        });

    /// <summary>
    /// The animation each segment starts: swimming loops, turning plays once
    /// and holds its last frame.
    /// </summary>
    internal static Dictionary<SkulteraSegment, Animation<SkulteraSegment>> StartingAt { get; } = new()
    {
        [SkulteraSegment.SwimmingLeft] = Animation<SkulteraSegment>.Looping([Segments.Whole(SkulteraSegment.SwimmingLeft)]),
        [SkulteraSegment.TurningRight] = new Animation<SkulteraSegment>([Segments.Whole(SkulteraSegment.TurningRight)], AnimationEnd.Holds),
        [SkulteraSegment.SwimmingRight] = Animation<SkulteraSegment>.Looping([Segments.Whole(SkulteraSegment.SwimmingRight)]),
        [SkulteraSegment.TurningLeft] = new Animation<SkulteraSegment>([Segments.Whole(SkulteraSegment.TurningLeft)], AnimationEnd.Holds),
    };

    /// <summary>
    /// Indexes StartingAt directly, so a segment with no entry throws KeyNotFoundException rather
    /// than falling back; all four segments currently have entries.
    /// </summary>
    internal static Animation<SkulteraSegment> StartingWith(SkulteraSegment segment) => StartingAt[segment];

    /// <summary>
    /// Each tail pose is held 14 ticks, so one full swim cycle takes 3 × 14 = 42 ticks before the
    /// looping animation repeats.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, SkulteraCue>[] Swimming(
        EnemyFrameId tailStraight,
        EnemyFrameId tailWaving,
        EnemyFrameId tailFlicking) =>
        [Show(tailStraight, 14), Show(tailWaving, 14), Show(tailFlicking, 14)];

    /// <summary>
    /// Holds shrink as the turn speeds up (13, 10, 8, 6), giving 37 ticks from the 22° pose to the
    /// 90° pose.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, SkulteraCue>[] TurnStart(
        EnemyFrameId by22,
        EnemyFrameId by45,
        EnemyFrameId by67,
        EnemyFrameId by90) =>
        [Show(by22, 13), Show(by45, 10), Show(by67, 8), Show(by90, 6)];

    /// <summary>
    /// Mirrors TurnStart's holds (6, 8, 10, 13), also 37 ticks, so with the start a full turn
    /// spends 74 ticks on frames before the FinishTurn cue that follows.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, SkulteraCue>[] TurnEnd(
        EnemyFrameId by112,
        EnemyFrameId by135,
        EnemyFrameId by157,
        EnemyFrameId by180) =>
        [Show(by112, 6), Show(by135, 8), Show(by157, 10), Show(by180, 13)];

    /// <summary>
    /// Wraps a frame and its hold length in ticks as a Frame beat.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, SkulteraCue> Show(
        EnemyFrameId frame,
        int duration) =>
        new AnimationBeat<EnemyFrameId, SkulteraCue>.Frame(frame, duration);

    /// <summary>
    /// Builds an Event beat, which takes no duration argument; Segments puts it after the last turn
    /// frame.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, SkulteraCue> Cue(
        SkulteraCue cue) =>
        new AnimationBeat<EnemyFrameId, SkulteraCue>.Event(cue);
}
