/*
 * Declares the animation data for Skree and Metaree: a table of frame-and-cue beats per segment,
 * and from it a table of playable animations keyed by starting segment. Both species share the
 * same beat shapes and differ only in frame ids, so helper methods build each shape once per
 * species. Idling loops, attack preparation plays once and holds after raising an attack-ready
 * cue, and a dive starts with a cue-only segment that leads into the fast spin.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Skree;

internal static partial class SkreeMetareeAnimations
{
    /// <summary>
    /// Must stay above StartingAt in this file: static initializers run in textual order, and
    /// StartingAt calls Segments.Whole while it is built, so reordering them would find Segments
    /// still unset.
    /// </summary>
    internal static AnimationSegments<SkreeMetareeSegment, EnemyFrameId, SkreeMetareeCue> Segments { get; } =
        new(
            new Dictionary<SkreeMetareeSegment, AnimationBeat<EnemyFrameId, SkreeMetareeCue>[]>
            {
                [SkreeMetareeSegment.MetareeIdling] = Idling(
                    EnemyFrameId.MetareeFacingViewer,
                    EnemyFrameId.MetareeTurningOblique,
                    EnemyFrameId.MetareeEdgeOn,
                    EnemyFrameId.MetareeReturningOblique),
                [SkreeMetareeSegment.MetareePreparingAttack] = PreparingAttack(
                    EnemyFrameId.MetareeFacingViewer,
                    EnemyFrameId.MetareeWingsFlared),
                [SkreeMetareeSegment.MetareeDiving] = DiveStart,
                [SkreeMetareeSegment.MetareeDivingSpin] = DivingSpin(
                    EnemyFrameId.MetareeTurningOblique,
                    EnemyFrameId.MetareeEdgeOn,
                    EnemyFrameId.MetareeReturningOblique,
                    EnemyFrameId.MetareeFacingViewer),
                [SkreeMetareeSegment.SkreeIdling] = Idling(
                    EnemyFrameId.SkreeFacingViewer,
                    EnemyFrameId.SkreeTurningOblique,
                    EnemyFrameId.SkreeEdgeOn,
                    EnemyFrameId.SkreeReturningOblique),
                [SkreeMetareeSegment.SkreePreparingAttack] = PreparingAttack(
                    EnemyFrameId.SkreeFacingViewer,
                    EnemyFrameId.SkreeWingsFlared),
                [SkreeMetareeSegment.SkreeDiving] = DiveStart,
                [SkreeMetareeSegment.SkreeDivingSpin] = DivingSpin(
                    EnemyFrameId.SkreeTurningOblique,
                    EnemyFrameId.SkreeEdgeOn,
                    EnemyFrameId.SkreeReturningOblique,
                    EnemyFrameId.SkreeFacingViewer)
            });

    /// <summary>
    /// Holds six entries, three per species; the diving-spin segments appear only as the follow-on
    /// of a diving animation and get no key of their own, so StartingWith on a spin segment throws
    /// KeyNotFoundException.
    /// </summary>
    internal static Dictionary<SkreeMetareeSegment, Animation<SkreeMetareeSegment>> StartingAt { get; } =
        SpeciesStarts(
                SkreeMetareeSegment.MetareeIdling,
                SkreeMetareeSegment.MetareePreparingAttack,
                SkreeMetareeSegment.MetareeDiving,
                SkreeMetareeSegment.MetareeDivingSpin)
            .Concat(
                SpeciesStarts(
                    SkreeMetareeSegment.SkreeIdling,
                    SkreeMetareeSegment.SkreePreparingAttack,
                    SkreeMetareeSegment.SkreeDiving,
                    SkreeMetareeSegment.SkreeDivingSpin))
            .ToDictionary();

    internal static Animation<SkreeMetareeSegment> StartingWith(SkreeMetareeSegment segment) => StartingAt[segment];

    /// <summary>
    /// Returns idling as a looping animation, attack preparation as a single pass that holds at its
    /// end, and diving as the dive segment followed by the spin segment; the divingSpin argument
    /// only feeds the diving entry.
    /// </summary>
    private static KeyValuePair<SkreeMetareeSegment, Animation<SkreeMetareeSegment>>[] SpeciesStarts(
        SkreeMetareeSegment idling,
        SkreeMetareeSegment preparingAttack,
        SkreeMetareeSegment diving,
        SkreeMetareeSegment divingSpin)
    {
        return
        [
            new KeyValuePair<SkreeMetareeSegment, Animation<SkreeMetareeSegment>>(
                idling,
                Animation<SkreeMetareeSegment>.Looping([Segments.Whole(idling)])),
            new KeyValuePair<SkreeMetareeSegment, Animation<SkreeMetareeSegment>>(
                preparingAttack,
                new Animation<SkreeMetareeSegment>([Segments.Whole(preparingAttack)], AnimationEnd.Holds)),
            new KeyValuePair<SkreeMetareeSegment, Animation<SkreeMetareeSegment>>(
                diving,
                Animation<SkreeMetareeSegment>.LeadingInto(
                    [Segments.Whole(diving)],
                    [Segments.Whole(divingSpin)]))
        ];
    }

    private static AnimationBeat<EnemyFrameId, SkreeMetareeCue> Show(EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, SkreeMetareeCue>.Frame(frame, duration);

    /// <summary>
    /// Wraps a cue as an event beat, which has no frame or duration of its own.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, SkreeMetareeCue> Cue(SkreeMetareeCue cue) =>
        new AnimationBeat<EnemyFrameId, SkreeMetareeCue>.Event(cue);

    /// <summary>
    /// Four turning frames of 10 each make a 40-unit cycle: facing the viewer, oblique, edge-on,
    /// then oblique back.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, SkreeMetareeCue>[] Idling(
        EnemyFrameId viewer,
        EnemyFrameId turningOblique,
        EnemyFrameId edgeOn,
        EnemyFrameId returningOblique)
    {
        return
        [
            Show(viewer, duration: 10),
            Show(turningOblique, duration: 10),
            Show(edgeOn, duration: 10),
            Show(returningOblique, duration: 10)
        ];
    }

    /// <summary>
    /// The cue comes after both frames, so SetAttackReady is raised only after 16 + 8 = 24 units of
    /// wind-up.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, SkreeMetareeCue>[] PreparingAttack(EnemyFrameId viewer, EnemyFrameId wingsFlared)
    {
        return
        [
            Show(viewer, duration: 16),
            Show(wingsFlared, duration: 8),
            Cue(new SkreeMetareeCue(SkreeMetareeCueKind.SetAttackReady))
        ];
    }

    /// <summary>
    /// Holds no frame, only the ProcessOffScreen cue; as an expression-bodied property it builds a
    /// new array on each read, so each species gets its own.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, SkreeMetareeCue>[] DiveStart =>
        [Cue(new SkreeMetareeCue(SkreeMetareeCueKind.ProcessOffScreen))];

    /// <summary>
    /// The same turn as idling, but it starts oblique and runs at 2 per frame, so one spin lasts 8
    /// units, five times faster than the 40-unit idle cycle.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, SkreeMetareeCue>[] DivingSpin(
        EnemyFrameId turningOblique,
        EnemyFrameId edgeOn,
        EnemyFrameId returningOblique,
        EnemyFrameId viewer)
    {
        return
        [
            Show(turningOblique, duration: 2),
            Show(edgeOn, duration: 2),
            Show(returningOblique, duration: 2),
            Show(viewer, duration: 2)
        ];
    }
}

internal readonly partial record struct SkreeMetareeCue(SkreeMetareeCueKind Kind)
{
}
