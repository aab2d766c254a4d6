/*
 * Builds the Alcoon enemy's animation tables for left and right facing: timed beat sequences for
 * walking, firing and airborne poses, and the animations that start from each of them. Beat arrays
 * are assembled by Walk, Fire and Spit out of three kinds of beat: Show (a frame with a duration),
 * Hold (a held frame) and Cue (an event). Static initializers run in textual order, and each table
 * reads the one above it. Segments must therefore be built before StartingAt, and StartingAt
 * before the two continuations.
 */
namespace SuperMetroid.Core.Enemies.Alcoon;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

internal static partial class AlcoonAnimations
{
    /// <summary>
    /// Each of the eight segments maps to its beats. The four airborne segments each consist of a
    /// single held frame.
    /// </summary>
    internal static AnimationSegments<AlcoonSegment, EnemyFrameId, AlcoonCue> Segments { get; } = new(
        new Dictionary<AlcoonSegment, AnimationBeat<EnemyFrameId, AlcoonCue>[]>
        {
            [AlcoonSegment.WalkingLeft] = Walk(
                EnemyFrameId.AlcoonWalkingLeftNearLegStepping,
                EnemyFrameId.AlcoonWalkingLeftNearLegPlanted,
                EnemyFrameId.AlcoonWalkingLeftFarLegStepping,
                EnemyFrameId.AlcoonWalkingLeftFarLegPlanted),
            [AlcoonSegment.FireLeft] = Fire(AlcoonSpitPoses.Left),
            [AlcoonSegment.AirborneLeftLookingUp] = [Hold(EnemyFrameId.AlcoonLeapingFacingLeft)],
            [AlcoonSegment.AirborneLeftLookingForward] = [Hold(EnemyFrameId.AlcoonWalkingLeftFarLegPlanted)],
            [AlcoonSegment.WalkingRight] = Walk(
                EnemyFrameId.AlcoonWalkingRightNearLegStepping,
                EnemyFrameId.AlcoonWalkingRightNearLegPlanted,
                EnemyFrameId.AlcoonWalkingRightFarLegStepping,
                EnemyFrameId.AlcoonWalkingRightFarLegPlanted),
            [AlcoonSegment.FireRight] = Fire(AlcoonSpitPoses.Right),
            [AlcoonSegment.AirborneRightLookingUp] = [Hold(EnemyFrameId.AlcoonLeapingFacingRight)],
            [AlcoonSegment.AirborneRightLookingForward] = [Hold(EnemyFrameId.AlcoonWalkingRightFarLegPlanted)],
        });

    /// <summary>
    /// The walking animations loop. Fire and airborne animations end with AnimationEnd.Holds, so
    /// the return from firing to walking happens only through the StartWalking cue at the end of
    /// the Fire beats.
    /// </summary>
    internal static Dictionary<AlcoonSegment, Animation<AlcoonSegment>> StartingAt { get; } = new()
    {
        // Normal walking.
        [AlcoonSegment.WalkingLeft] = Animation<AlcoonSegment>.Looping([Segments.Whole(AlcoonSegment.WalkingLeft)]),

        [AlcoonSegment.FireLeft] = new(
            [Segments.Whole(AlcoonSegment.FireLeft)],
            AnimationEnd.Holds),

        [AlcoonSegment.AirborneLeftLookingUp] = new(
            [Segments.Whole(AlcoonSegment.AirborneLeftLookingUp)],
            AnimationEnd.Holds),

        [AlcoonSegment.AirborneLeftLookingForward] = new(
            [Segments.Whole(AlcoonSegment.AirborneLeftLookingForward)],
            AnimationEnd.Holds),

        // Normal walking.
        [AlcoonSegment.WalkingRight] = Animation<AlcoonSegment>.Looping([Segments.Whole(AlcoonSegment.WalkingRight)]),

        [AlcoonSegment.FireRight] = new(
            [Segments.Whole(AlcoonSegment.FireRight)],
            AnimationEnd.Holds),

        [AlcoonSegment.AirborneRightLookingUp] = new(
            [Segments.Whole(AlcoonSegment.AirborneRightLookingUp)],
            AnimationEnd.Holds),

        [AlcoonSegment.AirborneRightLookingForward] = new(
            [Segments.Whole(AlcoonSegment.AirborneRightLookingForward)],
            AnimationEnd.Holds),
    };

    /// <summary>
    /// PlaceOfFrame resolves the position of the near-leg stepping frame inside the looping walk.
    /// That frame is the second beat, right after the first Move cue, so resuming here begins a
    /// fresh stride.
    /// </summary>
    internal static AnimationContinuation<AlcoonSegment> WalkingLeftFromFirstStride { get; } = new(
        StartingAt[AlcoonSegment.WalkingLeft],
        Segments.PlaceOfFrame(StartingAt[AlcoonSegment.WalkingLeft], AlcoonSegment.WalkingLeft, EnemyFrameId.AlcoonWalkingLeftNearLegStepping));

    internal static AnimationContinuation<AlcoonSegment> WalkingRightFromFirstStride { get; } = new(
        StartingAt[AlcoonSegment.WalkingRight],
        Segments.PlaceOfFrame(StartingAt[AlcoonSegment.WalkingRight], AlcoonSegment.WalkingRight, EnemyFrameId.AlcoonWalkingRightNearLegStepping));

    /// <summary>
    /// The Dictionary indexer throws KeyNotFoundException for any segment value not listed in
    /// StartingAt.
    /// </summary>
    internal static Animation<AlcoonSegment> StartingWith(AlcoonSegment segment) =>
        StartingAt[segment];

    /// <summary>
    /// Concatenates three spits, level, upward and downward, and then appends one StartWalking cue.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, AlcoonCue>[] Fire(AlcoonSpitPoses poses)
    {
        // Each spit has six beats. Level shows frames for 20+9+16+3+10 = 58 updates, upward for 48
        // and downward for 10+9+16+3+40 = 78, which is 184 updates in all.
        ReadOnlySpan<AnimationBeat<EnemyFrameId, AlcoonCue>> level = Spit(poses, closedUpdates: 20, AlcoonFireballLaunchDefinitions.Level, wideUpdates: 10);
        ReadOnlySpan<AnimationBeat<EnemyFrameId, AlcoonCue>> upward = Spit(poses, closedUpdates: 10, AlcoonFireballLaunchDefinitions.Upward, wideUpdates: 10);
        ReadOnlySpan<AnimationBeat<EnemyFrameId, AlcoonCue>> downward = Spit(poses, closedUpdates: 10, AlcoonFireballLaunchDefinitions.Downward, wideUpdates: 40);
        // With six beats per spit the length is 1 + 6 + 6 + 6 = 19, and the extra slot holds the
        // final cue.
        AnimationBeat<EnemyFrameId, AlcoonCue>[] gifThreePhases = new AnimationBeat<EnemyFrameId, AlcoonCue>[1 + level.Length + upward.Length + downward.Length];
        int i = 0;

        // The running index i places each spit directly after the previous one, so the order is
        // level, then upward, then downward.
        level.CopyTo(gifThreePhases.AsSpan(i, level.Length));
        i += level.Length;
        upward.CopyTo(gifThreePhases.AsSpan(i, upward.Length));
        i += upward.Length;
        downward.CopyTo(gifThreePhases.AsSpan(i, downward.Length));
        i += downward.Length;
        // After the three copies i equals 18, which is the last slot.
        gifThreePhases[i] = Cue(new AlcoonCue.Signal(AlcoonCueKind.StartWalking));
        return gifThreePhases;
    }

    /// <summary>
    /// Only the closed and wide durations vary between spits. The fire cue sits 28 updates after
    /// the closed pose (9 + 16 + 3) and just before the wide-mouth frame, so the fireball launches
    /// as the mouth opens wide.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, AlcoonCue>[] Spit(
        AlcoonSpitPoses poses,
        int closedUpdates,
        AlcoonFireballLaunch launch,
        int wideUpdates)
        => [
            Show(poses.MouthClosed, closedUpdates),
            Show(poses.MouthOpening, 9),
            Show(poses.ThroatGlowing, 16),
            Show(poses.MouthOpening, 3),
            Cue(new AlcoonCue.Fire(launch)),
            Show(poses.MouthWide, wideUpdates),
        ];

    /// <summary>
    /// Each of the four frames shows for 10 updates, so one cycle lasts 40 updates. A cue precedes
    /// every frame: three Move cues, then CompleteWalkCycle before the far-leg planted frame.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, AlcoonCue>[] Walk(
        EnemyFrameId nearLegStepping,
        EnemyFrameId nearLegPlanted,
        EnemyFrameId farLegStepping,
        EnemyFrameId farLegPlanted)
        => [
            Cue(new AlcoonCue.Signal(AlcoonCueKind.Move)),
            Show(nearLegStepping, 10),
            Cue(new AlcoonCue.Signal(AlcoonCueKind.Move)),
            Show(nearLegPlanted, 10),
            Cue(new AlcoonCue.Signal(AlcoonCueKind.Move)),
            Show(farLegStepping, 10),
            Cue(new AlcoonCue.Signal(AlcoonCueKind.CompleteWalkCycle)),
            Show(farLegPlanted, 10),
        ];

    /// <summary>
    /// Duration is counted in the same units as closedUpdates and wideUpdates.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, AlcoonCue> Show(EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, AlcoonCue>.Frame(frame, duration);

    /// <summary>
    /// Unlike Show, this beat takes no duration.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, AlcoonCue> Hold(EnemyFrameId frame) =>
        new AnimationBeat<EnemyFrameId, AlcoonCue>.HeldFrame(frame);

    /// <summary>
    /// An event beat carries only the cue and no frame.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, AlcoonCue> Cue(AlcoonCue cue) =>
        new AnimationBeat<EnemyFrameId, AlcoonCue>.Event(cue);
}
