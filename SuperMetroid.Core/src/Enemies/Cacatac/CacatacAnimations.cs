using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Cacatac;

/// <summary>
/// The Cacatac's poses, upright on a floor or hanging from a ceiling: a slow breathing while it
/// patrols, and an attack that puffs it up, throws five spikes away from its surface and lets it
/// down again before it patrols on.
/// </summary>
internal static partial class CacatacAnimations
{
    /// <summary>How long each breathing pose lasts.</summary>
    private const int BreathPoseUpdates = 10;

    /// <summary>How long the Cacatac stays puffed up after throwing its spikes.</summary>
    private const int PuffedUpHoldUpdates = 16;

    internal static AnimationSegments<CacatacSegment, EnemyFrameId, CacatacCue> Segments { get; } = new(
        new Dictionary<CacatacSegment, AnimationBeat<EnemyFrameId, CacatacCue>[]>
        {
            [CacatacSegment.Floor] = Breathing(
                EnemyFrameId.CacatacUprightSplayed, EnemyFrameId.CacatacUprightDrawingIn, EnemyFrameId.CacatacUprightDrawnIn),
            [CacatacSegment.Ceiling] = Breathing(
                EnemyFrameId.CacatacOnCeilingSplayed, EnemyFrameId.CacatacOnCeilingDrawingIn, EnemyFrameId.CacatacOnCeilingDrawnIn),
            [CacatacSegment.FloorAttack] = Attack(
                [
                    EnemyFrameId.CacatacUprightCrouching, EnemyFrameId.CacatacUprightGathered,
                    EnemyFrameId.CacatacUprightGatheredTall, EnemyFrameId.CacatacUprightSpreading,
                    EnemyFrameId.CacatacUprightStretched, EnemyFrameId.CacatacUprightPuffingUp,
                    EnemyFrameId.CacatacUprightPuffedUp
                ],
                [
                    CacatacSpikeDirection.LeftFacingUp, CacatacSpikeDirection.UpLeft, CacatacSpikeDirection.Up,
                    CacatacSpikeDirection.UpRight, CacatacSpikeDirection.RightFacingUp
                ]),
            [CacatacSegment.CeilingAttack] = Attack(
                [
                    EnemyFrameId.CacatacOnCeilingCrouching, EnemyFrameId.CacatacOnCeilingGathered,
                    EnemyFrameId.CacatacOnCeilingGatheredTall, EnemyFrameId.CacatacOnCeilingSpreading,
                    EnemyFrameId.CacatacOnCeilingStretched, EnemyFrameId.CacatacOnCeilingPuffingUp,
                    EnemyFrameId.CacatacOnCeilingPuffedUp
                ],
                [
                    CacatacSpikeDirection.LeftFacingDown, CacatacSpikeDirection.DownLeft, CacatacSpikeDirection.Down,
                    CacatacSpikeDirection.DownRight, CacatacSpikeDirection.RightFacingDown
                ])
        });

    /// <summary>
    /// Patrols breathe for as long as they last; an attack plays once and then breathes on the same
    /// surface.
    /// </summary>
    internal static Dictionary<CacatacSegment, Animation<CacatacSegment>> StartingAt { get; } = new()
    {
        [CacatacSegment.Floor] = Animation<CacatacSegment>.Looping([Segments.Whole(CacatacSegment.Floor)]),
        [CacatacSegment.Ceiling] = Animation<CacatacSegment>.Looping([Segments.Whole(CacatacSegment.Ceiling)]),
        [CacatacSegment.FloorAttack] = Animation<CacatacSegment>.LeadingInto(
            [Segments.Whole(CacatacSegment.FloorAttack)], [Segments.Whole(CacatacSegment.Floor)]),
        [CacatacSegment.CeilingAttack] = Animation<CacatacSegment>.LeadingInto(
            [Segments.Whole(CacatacSegment.CeilingAttack)], [Segments.Whole(CacatacSegment.Ceiling)])
    };

    /// <summary>Throws KeyNotFoundException for a segment missing from StartingAt.</summary>
    internal static Animation<CacatacSegment> StartingWith(CacatacSegment segment) => StartingAt[segment];

    private static AnimationBeat<EnemyFrameId, CacatacCue>[] Breathing(
        EnemyFrameId splayed, EnemyFrameId drawingIn, EnemyFrameId drawnIn) =>
    [
        Show(splayed, BreathPoseUpdates),
        Show(drawingIn, BreathPoseUpdates),
        Show(drawnIn, BreathPoseUpdates),
        Show(drawingIn, BreathPoseUpdates)
    ];

    /// <summary>
    /// The <paramref name="rising"/> poses from crouch to puffed up, the spike sound and one spike
    /// for each of <paramref name="spikes"/>, a hold, the poses back down, and the cue that sends
    /// the Cacatac back on patrol.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, CacatacCue>[] Attack(
        EnemyFrameId[] rising, CacatacSpikeDirection[] spikes) =>
    [
        .. rising.Select(frame => Show(frame, 6)),
        Cue(new CacatacCue.Signal(CacatacCueKind.PlaySpikeSound)),
        .. spikes.Select(direction => Cue(new CacatacCue.SpawnSpike(direction))),
        Show(rising[^1], PuffedUpHoldUpdates),
        .. rising.Reverse().Skip(1).Select(frame => Show(frame, 6)),
        Cue(new CacatacCue.Signal(CacatacCueKind.RestorePatrol))
    ];

    private static AnimationBeat<EnemyFrameId, CacatacCue> Show(EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, CacatacCue>.Frame(frame, duration);

    private static AnimationBeat<EnemyFrameId, CacatacCue> Cue(CacatacCue cue) =>
        new AnimationBeat<EnemyFrameId, CacatacCue>.Event(cue);
}
