/*
 * Builds the etecoon's animation tables: timed or held frames per segment first, then playable
 * animations assembled from those segments. Small helpers turn pose lists into beats: Show makes a
 * frame with a duration, Hold a frame with none. Every later member reads Segments. StartingAt
 * wraps single segments as holding, looping or lead-in animations, and StartingWith looks them up.
 * Flexing repeats and chains segments, and LeftHopFromCrest enters a segment partway through.
 * Static initializers in this file run in textual order, so each table must stay below anything it
 * reads.
 */
using System.Runtime.CompilerServices;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Animals;

/// <summary>
/// Segments are edited here; <see cref="Flexing"/> repeats <see cref="EtecoonSegment.Flexing"/> four
/// times.
/// </summary>
internal static partial class EtecoonAnimations
{
    /// <summary>
    /// Declared above Segments because the Flexing entry spreads this array while Segments
    /// initializes. If it were moved below, it would be read before it is assigned.
    /// </summary>
    private static readonly EnemyFrameId[] HopArmsFacingRight = HopArms(
        EnemyFrameId.EtecoonHopArmsRaisingFacingRight,
        EnemyFrameId.EtecoonHopArmsUpFacingRight,
        EnemyFrameId.EtecoonHopArmsFlungFacingRight);
    /// <summary>
    /// Duration of each of the six Flexing poses, the crouch plus the five arm poses, so one run
    /// lasts 6 × 8 = 48.
    /// </summary>
    private const int FlexPoseUpdates = 8;
    /// <summary>
    /// Runs of the Flexing segment before FlexEnd: 4 × 48 = 192 of flexing, then FlexEnd's 32 + 32
    /// = 64.
    /// </summary>
    private const int FlexRuns = 4;

    /// <summary>
    /// Hold entries carry no duration, so those segments rest on one frame rather than advancing,
    /// while Show entries move on after their count. The Flexing entry puts the right-facing crouch
    /// before HopArmsFacingRight and gives every pose the same FlexPoseUpdates duration, unlike
    /// Hop's 12/12/6/12/12 timing.
    /// </summary>
    [StateGraph(StateAuthorityVariant.Catalog, StateAuthorityChange.ContractReviewRequired)] internal static AnimationSegments<EtecoonSegment, EnemyFrameId, NoAnimationCue> Segments { get; } = new(new Dictionary<EtecoonSegment, AnimationBeat<EnemyFrameId, NoAnimationCue>[]>
    {
        [EtecoonSegment.LookRightAtSamusAndRunLeft] = [Show(EnemyFrameId.EtecoonLookingRight, 5)],
        [EtecoonSegment.BeginRunningLeft] = [Show(EnemyFrameId.EtecoonTurningLeft, 1)],
        [EtecoonSegment.RunningLeft] = Stride(EtecoonStride.Left, 5),
        [EtecoonSegment.WallJumpLeft] = [Show(EnemyFrameId.EtecoonLeapingLeft, 8)],
        [EtecoonSegment.JumpingLeft] = Spin(
            EnemyFrameId.EtecoonSpinningLeftTurned0,
            EnemyFrameId.EtecoonSpinningLeftTurned90,
            EnemyFrameId.EtecoonSpinningLeftTurned180,
            EnemyFrameId.EtecoonSpinningLeftTurned270),
        [EtecoonSegment.HoppingFacingLeft] = [Hold(EnemyFrameId.EtecoonHopCrouchFacingLeft)],
        [EtecoonSegment.ContinueHoppingFacingLeft] = Hop(
            EnemyFrameId.EtecoonHopArmsRaisingFacingLeft,
            EnemyFrameId.EtecoonHopArmsUpFacingLeft,
            EnemyFrameId.EtecoonHopArmsFlungFacingLeft),
        [EtecoonSegment.WallJumpLeftEligible] = [Hold(EnemyFrameId.EtecoonClingingFacingLeft)],
        [EtecoonSegment.LookLeftAtSamusAndRunRight] = [Show(EnemyFrameId.EtecoonLookingLeft, 5)],
        [EtecoonSegment.BeginRunningRight] = [Show(EnemyFrameId.EtecoonTurningRight, 1)],
        [EtecoonSegment.RunningRight] = Stride(EtecoonStride.Right, 5),
        [EtecoonSegment.WallJumpRight] = [Show(EnemyFrameId.EtecoonLeapingRight, 8)],
        [EtecoonSegment.JumpingRight] = Spin(
            EnemyFrameId.EtecoonSpinningRightTurned0,
            EnemyFrameId.EtecoonSpinningRightTurned90,
            EnemyFrameId.EtecoonSpinningRightTurned180,
            EnemyFrameId.EtecoonSpinningRightTurned270),
        [EtecoonSegment.HoppingFacingRight] = [Hold(EnemyFrameId.EtecoonHopCrouchFacingRight)],
        [EtecoonSegment.ContinueHoppingFacingRight] = Hop(
            EnemyFrameId.EtecoonHopArmsRaisingFacingRight,
            EnemyFrameId.EtecoonHopArmsUpFacingRight,
            EnemyFrameId.EtecoonHopArmsFlungFacingRight),
        [EtecoonSegment.WallJumpRightEligible] = [Hold(EnemyFrameId.EtecoonClingingFacingRight)],
        [EtecoonSegment.StartingCrouch] = [Hold(EnemyFrameId.EtecoonHopCrouchFacingRight)],
        [EtecoonSegment.Flexing] = [.. ((EnemyFrameId[])
            [
                EnemyFrameId.EtecoonHopCrouchFacingRight,
                .. HopArmsFacingRight,
            ]).Select(pose => Show(pose, FlexPoseUpdates))],
        [EtecoonSegment.FlexEnd] =
        [
            Show(EnemyFrameId.EtecoonFacingViewer, 32),
            Show(EnemyFrameId.EtecoonLookingLeft, 32),
        ],
    });

    /// <summary>
    /// Each entry wraps one segment whole. Look, hop, clinging and crouch segments end by holding,
    /// and the running segments and JumpingRight loop. BeginRunning and WallJump play once and then
    /// lead into the matching run or spin, e.g. WallJumpLeft's 8-duration leap into JumpingLeft's
    /// 12-duration spin.
    /// </summary>
    internal static Dictionary<EtecoonSegment, Animation<EtecoonSegment>> StartingAt { get; } = new()
    {
        [EtecoonSegment.LookRightAtSamusAndRunLeft] = new(
            [Segments.Whole(EtecoonSegment.LookRightAtSamusAndRunLeft)],
            AnimationEnd.Holds),
        [EtecoonSegment.BeginRunningLeft] = Animation<EtecoonSegment>.LeadingInto(
            [Segments.Whole(EtecoonSegment.BeginRunningLeft)],
            [Segments.Whole(EtecoonSegment.RunningLeft)]),
        [EtecoonSegment.RunningLeft] = Animation<EtecoonSegment>.Looping(
            [Segments.Whole(EtecoonSegment.RunningLeft)]),
        [EtecoonSegment.WallJumpLeft] = Animation<EtecoonSegment>.LeadingInto(
            [Segments.Whole(EtecoonSegment.WallJumpLeft)],
            [Segments.Whole(EtecoonSegment.JumpingLeft)]),
        [EtecoonSegment.HoppingFacingLeft] = new(
            [Segments.Whole(EtecoonSegment.HoppingFacingLeft)],
            AnimationEnd.Holds),
        [EtecoonSegment.ContinueHoppingFacingLeft] = new(
            [Segments.Whole(EtecoonSegment.ContinueHoppingFacingLeft)],
            AnimationEnd.Holds),
        [EtecoonSegment.WallJumpLeftEligible] = new(
            [Segments.Whole(EtecoonSegment.WallJumpLeftEligible)],
            AnimationEnd.Holds),
        [EtecoonSegment.LookLeftAtSamusAndRunRight] = new(
            [Segments.Whole(EtecoonSegment.LookLeftAtSamusAndRunRight)],
            AnimationEnd.Holds),
        [EtecoonSegment.BeginRunningRight] = Animation<EtecoonSegment>.LeadingInto(
            [Segments.Whole(EtecoonSegment.BeginRunningRight)],
            [Segments.Whole(EtecoonSegment.RunningRight)]),
        [EtecoonSegment.RunningRight] = Animation<EtecoonSegment>.Looping(
            [Segments.Whole(EtecoonSegment.RunningRight)]),
        [EtecoonSegment.WallJumpRight] = Animation<EtecoonSegment>.LeadingInto(
            [Segments.Whole(EtecoonSegment.WallJumpRight)],
            [Segments.Whole(EtecoonSegment.JumpingRight)]),
        [EtecoonSegment.JumpingRight] = Animation<EtecoonSegment>.Looping(
            [Segments.Whole(EtecoonSegment.JumpingRight)]),
        [EtecoonSegment.HoppingFacingRight] = new(
            [Segments.Whole(EtecoonSegment.HoppingFacingRight)],
            AnimationEnd.Holds),
        [EtecoonSegment.ContinueHoppingFacingRight] = new(
            [Segments.Whole(EtecoonSegment.ContinueHoppingFacingRight)],
            AnimationEnd.Holds),
        [EtecoonSegment.WallJumpRightEligible] = new(
            [Segments.Whole(EtecoonSegment.WallJumpRightEligible)],
            AnimationEnd.Holds),
        [EtecoonSegment.StartingCrouch] = new([Segments.Whole(EtecoonSegment.StartingCrouch)], AnimationEnd.Holds),
    };

    /// <summary>
    /// Plain dictionary lookup, so a segment that is not a key in StartingAt throws
    /// KeyNotFoundException rather than falling back to a default.
    /// </summary>
    internal static Animation<EtecoonSegment> StartingWith(EtecoonSegment segment) => StartingAt[segment];

    /// <summary>
    /// Holds on FlexEnd's looking-left frame once the four flex runs and both FlexEnd frames have
    /// played.
    /// </summary>
    internal static Animation<EtecoonSegment> Flexing { get; } = new(
        [Segments.Repeated(EtecoonSegment.Flexing, FlexRuns), Segments.Whole(EtecoonSegment.FlexEnd)],
        AnimationEnd.Holds);

    /// <summary>
    /// Starts the left hop at the flung-arms frame instead of its beginning. That frame appears
    /// once in Hop, as the third beat after 12 + 12 = 24, so the place it resolves to is
    /// unambiguous.
    /// </summary>
    internal static AnimationPlayback<EtecoonSegment> LeftHopFromCrest { get; } =
        new(StartingAt[EtecoonSegment.ContinueHoppingFacingLeft],
            Segments.PlaceOfFrame(
                StartingAt[EtecoonSegment.ContinueHoppingFacingLeft],
                EtecoonSegment.ContinueHoppingFacingLeft,
                EnemyFrameId.EtecoonHopArmsFlungFacingLeft));

    /// <summary>
    /// Every pose in the stride's Poses gets the same duration, kept in the stride's order.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue>[] Stride(EtecoonStride stride, int updates)
        => [.. stride.Poses.Select(pose => Show(pose, updates))];

    /// <summary>
    /// Mirrored order, so the arms come back down through up and raising. Flexing reuses this
    /// sequence without Hop's durations.
    /// </summary>
    private static EnemyFrameId[] HopArms(
        EnemyFrameId raising,
        EnemyFrameId up,
        EnemyFrameId flung) => [raising, up, flung, up, raising];

    /// <summary>
    /// The flung peak is shown half as long as the other poses, 6 versus 12, for 54 per hop.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue>[] Hop(
        EnemyFrameId raising,
        EnemyFrameId up,
        EnemyFrameId flung) =>
    [
        Show(raising, 12),
        Show(up, 12),
        Show(flung, 6),
        Show(up, 12),
        Show(raising, 12),
    ];

    /// <summary>
    /// Four quarter turns at 3 each, so one full spin lasts 12.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue>[] Spin(
        EnemyFrameId turned0,
        EnemyFrameId turned90,
        EnemyFrameId turned180,
        EnemyFrameId turned270) =>
    [
        .. new[] { turned0, turned90, turned180, turned270 }.Select(pose => Show(pose, 3)),
    ];

    /// <summary>
    /// Timed beat: shows the frame for the given duration before the next beat.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue> Show(EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, NoAnimationCue>.Frame(frame, duration);

    /// <summary>
    /// Untimed beat, used for the single-frame segments whose animations end by holding.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue> Hold(EnemyFrameId frame) =>
        new AnimationBeat<EnemyFrameId, NoAnimationCue>.HeldFrame(frame);}
