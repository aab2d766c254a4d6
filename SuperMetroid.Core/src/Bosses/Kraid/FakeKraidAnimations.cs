using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// The artwork truth of Fake Kraid: which <see cref="EnemyFrameId"/> each beat
/// shows, how each metered segment plays, and the animation that opens on a
/// segment and then returns to choosing the next action.
/// </summary>
internal static partial class FakeKraidAnimations
{
    // --- the segments ---------------------------------------------------------

    /// <summary>
    /// The metered motions of Fake Kraid, keyed by segment. Read it as
    /// <c>FakeKraidAnimations.Segments.Whole(segment)</c>.
    /// </summary>
    internal static AnimationSegments<FakeKraidSegment, EnemyFrameId, FakeKraidCue> Segments { get; } =
        new(new Dictionary<FakeKraidSegment, AnimationBeat<EnemyFrameId, FakeKraidCue>[]>
        {
            [FakeKraidSegment.FacingLeft] = [Show(FakeKraidPoses.Left.MouthClosed, 16)],
            [FakeKraidSegment.FacingRight] = [Show(FakeKraidPoses.Right.MouthClosed, 16)],
            [FakeKraidSegment.StepForwardsFacingLeft] = StepForwards(FakeKraidPoses.Left),
            [FakeKraidSegment.StepBackwardsFacingLeft] = StepBackwards(FakeKraidPoses.Left),
            [FakeKraidSegment.FireSpitFacingLeft] = FireSpit(FakeKraidPoses.Left),
            [FakeKraidSegment.StepForwardsFacingRight] = StepForwards(FakeKraidPoses.Right),
            [FakeKraidSegment.StepBackwardsFacingRight] = StepBackwards(FakeKraidPoses.Right),
            [FakeKraidSegment.FireSpitFacingRight] = FireSpit(FakeKraidPoses.Right),
            [FakeKraidSegment.ChooseAction] = [Cue(new FakeKraidCue.ChooseAction())],
        });

    /// <summary>
    /// For each segment, the animation that plays it whole, then plays the
    /// action choice and holds there.
    /// </summary>
    internal static Dictionary<FakeKraidSegment, Animation<FakeKraidSegment>> StartingAt { get; } =
        Enum.GetValues<FakeKraidSegment>().ToDictionary(
            segment => segment,
            segment => new Animation<FakeKraidSegment>(
                [Segments.Whole(segment), Segments.Whole(FakeKraidSegment.ChooseAction)],
                AnimationEnd.Holds));

    /// <summary>
    /// StartingAt holds every defined segment, so only an undefined enum value makes this throw.
    /// </summary>
    internal static Animation<FakeKraidSegment> StartingWith(FakeKraidSegment segment) =>
        StartingAt[segment];

    // One metered pass forwards, carrying the step cue at its end.
    private static AnimationBeat<EnemyFrameId, FakeKraidCue>[] StepForwards(FakeKraidPoses poses)
    {
        // The frames total 48 (16+12+8+12). The move cue comes last, so the move happens only once
        // the feet are planted.
        return
        [
            Show(poses.SteppingFeetTogether, 16), Show(poses.SteppingFrontFootLifting, 12),
            Show(poses.SteppingFrontFootForward, 8), Show(poses.SteppingFeetPlanted, 12),
            Cue(new FakeKraidCue.Move()),
        ];
    }

    // One metered pass backwards, carrying the step cue after the first beat.
    private static AnimationBeat<EnemyFrameId, FakeKraidCue>[] StepBackwards(FakeKraidPoses poses)
    {
        // This plays the last three forward poses in reverse. It also totals 48, so both
        // directions take equal time. Here the move cue fires right after the first beat.
        return
        [
            Show(poses.SteppingFeetTogether, 16),
            Cue(new FakeKraidCue.Move()),
            Show(poses.SteppingFeetPlanted, 12), Show(poses.SteppingFrontFootForward, 8),
            Show(poses.SteppingFrontFootLifting, 12),
        ];
    }

    // The cry sounds as the mouth opens; the spit leaves as it opens wide.
    private static AnimationBeat<EnemyFrameId, FakeKraidCue>[] FireSpit(FakeKraidPoses poses)
    {
        // Each cue sits just before the frame it belongs with. The spit takes the pose set's
        // facing, so a mirrored pose set fires the other way.
        return
        [
            Show(poses.MouthClosed, 16),
            Cue(new FakeKraidCue.PlayCrySound()), Show(poses.MouthOpening, 8),
            Cue(new FakeKraidCue.Spit(poses.Facing)), Show(poses.MouthWide, 16),
            Show(poses.MouthOpening, 8),
        ];
    }

    /// <summary>
    /// The duration passes through unchecked; callers here pass only 8, 12 or 16.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, FakeKraidCue> Show(EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, FakeKraidCue>.Frame(frame, duration);

    private static AnimationBeat<EnemyFrameId, FakeKraidCue> Cue(FakeKraidCue cue) =>
        new AnimationBeat<EnemyFrameId, FakeKraidCue>.Event(cue);
}
