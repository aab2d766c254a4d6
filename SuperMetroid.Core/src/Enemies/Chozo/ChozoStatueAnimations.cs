/*
 * Builds the Chozo statue's animation data as static tables. Helper methods assemble beat arrays
 * of timed frames, held frames and event cues. Segments maps each segment to its beats, and
 * StartingAt chains segments into full animations keyed by their first segment. The two statue
 * variants share the Grab, Flex and Release shapes; they differ in the hand frames passed in and,
 * for Grab, in three durations. Cues sit between frames, so carry moves, footstep values, sounds
 * and gameplay signals fire at fixed points in each sequence.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Chozo;

internal static partial class ChozoStatueAnimations
{
    /// <summary>
    /// Repeat counts passed to Segments.Repeated in StartingAt. At 47 updates per Flex pass, five
    /// Lower Norfair passes take 235 updates of frames.
    /// </summary>
    private const int LowerNorfairFlexes = 5;
    private const int WreckedShipFlexes = 4;
    /// <summary>
    /// Runs of the walking segment, which holds two steps of 33 updates each, so 16 runs span 1056
    /// updates of frames.
    /// </summary>
    private const int WreckedShipStrideRuns = 16;

    /// <summary>
    /// Declared above StartingAt because static initializers in one file run in textual order, and
    /// StartingAt reads Segments while it is built. LowerNorfairActivated appends StartLoweringAcid
    /// after the grab, and each release segment puts its signals after the hand is back to cupped.
    /// </summary>
    internal static AnimationSegments<ChozoStatueSegment, EnemyFrameId, ChozoStatueCue> Segments { get; } =
        new(new Dictionary<ChozoStatueSegment, AnimationBeat<EnemyFrameId, ChozoStatueCue>[]>
        {
            [ChozoStatueSegment.LowerNorfairIdle] = Idle(ChozoStatueHand.LowerNorfair),
            [ChozoStatueSegment.LowerNorfairActivated] =
            [
                .. Grab(ChozoStatueHand.LowerNorfair, outstretchedUpdates: 48, openUpdates: 70, clenchedUpdates: 96),
                Cue(new ChozoStatueCue.Signal(ChozoStatueCueKind.StartLoweringAcid))
            ],
            [ChozoStatueSegment.LowerNorfairFlexing] = Flex(ChozoStatueHand.LowerNorfair),
            [ChozoStatueSegment.LowerNorfairRelease] =
            [
                .. Release(ChozoStatueHand.LowerNorfair),
                Cue(new ChozoStatueCue.Signal(ChozoStatueCueKind.UnlockSamus)),
                Cue(new ChozoStatueCue.Signal(ChozoStatueCueKind.SetLoweredAcidPosition))
            ],
            [ChozoStatueSegment.WreckedShipIdle] = Idle(ChozoStatueHand.WreckedShip),
            [ChozoStatueSegment.WreckedShipActivated] = Grab(ChozoStatueHand.WreckedShip, 80, 134, 128),
            [ChozoStatueSegment.WreckedShipFlexing] = Flex(ChozoStatueHand.WreckedShip),
            [ChozoStatueSegment.WreckedShipWalkingWithSamus] =
            [
                .. Step(ChozoStatueHand.WreckedShip.Carries, ChozoStatueLeg.WreckedShipNear),
                .. Step(ChozoStatueHand.WreckedShip.Carries, ChozoStatueLeg.WreckedShipFar)
            ],
            [ChozoStatueSegment.WreckedShipSettingSamusDown] =
            [
                .. QuietStep(ChozoStatueHand.WreckedShip.Carries, ChozoStatueLeg.WreckedShipNear),
                .. Release(ChozoStatueHand.WreckedShip),
                Cue(new ChozoStatueCue.Signal(ChozoStatueCueKind.ReleaseSamus))
            ]
        });

    /// <summary>
    /// Only the four idle and activated segments have entries, so passing any other segment makes
    /// the dictionary indexer throw KeyNotFoundException.
    /// </summary>
    internal static Animation<ChozoStatueSegment> StartingWith(
        ChozoStatueSegment segment) =>
        StartingAt[segment];

    /// <summary>
    /// Every animation here ends with AnimationEnd.Holds. The Wrecked Ship chain runs activation,
    /// flexing, walking and setting down, in that order. Lower Norfair has no walking and goes
    /// straight from flexing to its release.
    /// </summary>
    internal static Dictionary<ChozoStatueSegment, Animation<ChozoStatueSegment>>
        StartingAt { get; } = new()
        {
            [ChozoStatueSegment.LowerNorfairIdle] =
                new Animation<ChozoStatueSegment>(
                    [Segments.Whole(ChozoStatueSegment.LowerNorfairIdle)],
                    AnimationEnd.Holds),
            [ChozoStatueSegment.LowerNorfairActivated] =
                new Animation<ChozoStatueSegment>(
                    [
                        Segments.Whole(ChozoStatueSegment.LowerNorfairActivated),
                        Segments.Repeated(
                            ChozoStatueSegment.LowerNorfairFlexing,
                            LowerNorfairFlexes),
                        Segments.Whole(ChozoStatueSegment.LowerNorfairRelease)
                    ],
                    AnimationEnd.Holds),
            [ChozoStatueSegment.WreckedShipIdle] =
                new Animation<ChozoStatueSegment>(
                    [Segments.Whole(ChozoStatueSegment.WreckedShipIdle)],
                    AnimationEnd.Holds),
            [ChozoStatueSegment.WreckedShipActivated] =
                new Animation<ChozoStatueSegment>(
                    [
                        Segments.Whole(ChozoStatueSegment.WreckedShipActivated),
                        Segments.Repeated(
                            ChozoStatueSegment.WreckedShipFlexing,
                            WreckedShipFlexes),
                        Segments.Repeated(
                            ChozoStatueSegment.WreckedShipWalkingWithSamus,
                            WreckedShipStrideRuns),
                        Segments.Whole(
                            ChozoStatueSegment.WreckedShipSettingSamusDown)
                    ],
                    AnimationEnd.Holds)
        };

    /// <summary>
    /// Places a Carry cue just before each hand frame it pairs with, going reaching, closing,
    /// gripping, then holding, and plays the grab sound between gripping and holding. The fixed
    /// frames total 70 updates, plus the three arguments. Lower Norfair gives 70 + 48 + 70 + 96 =
    /// 284; Wrecked Ship gives 70 + 80 + 134 + 128 = 412.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, ChozoStatueCue>[] Grab(
        ChozoStatueHand hand,
        int outstretchedUpdates,
        int openUpdates,
        int clenchedUpdates) =>
        [
            Carry(hand, ChozoCarryPose.Reaching),
            Show(hand.HandsCupped, 32),
            Carry(hand, ChozoCarryPose.Closing),
            Show(hand.HandReaching, 8),
            Carry(hand, ChozoCarryPose.Gripping),
            Show(hand.HandOutstretched, outstretchedUpdates),
            Cue(new ChozoStatueCue.Signal(ChozoStatueCueKind.PlayGrabSound)),
            Carry(hand, ChozoCarryPose.Holding),
            Show(hand.HandOpen, openUpdates),
            Show(hand.HandOpenEyeGlowing, 8),
            Show(hand.FingersCurling, 10),
            Show(hand.FingersCurled, 12),
            Show(hand.FingersClenched, clenchedUpdates)
        ];

    /// <summary>
    /// The AwaitHand cue comes first, then a held frame with no duration, so the idle segment stays
    /// on the cupped hands.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, ChozoStatueCue>[] Idle(
        ChozoStatueHand hand) =>
        [
            Cue(new ChozoStatueCue.Signal(ChozoStatueCueKind.AwaitHand)),
            Hold(hand.HandsCupped)
        ];

    /// <summary>
    /// Curls the fingers to clenched and back to curling without returning to the open frame. Its
    /// durations sum to 47 updates per pass.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, ChozoStatueCue>[] Flex(
        ChozoStatueHand hand) =>
        [
            Show(hand.HandOpenEyeGlowing, 11),
            Show(hand.FingersCurling, 8),
            Show(hand.FingersCurled, 6),
            Show(hand.FingersClenched, 8),
            Show(hand.FingersCurled, 6),
            Show(hand.FingersCurling, 8)
        ];

    /// <summary>
    /// Runs Grab's carry poses in reverse, from holding back to reaching, again with each cue
    /// before its frame. The fixed durations total 248 updates.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, ChozoStatueCue>[] Release(
        ChozoStatueHand hand) =>
        [
            Carry(hand, ChozoCarryPose.Holding),
            Show(hand.HandOpen, 128),
            Carry(hand, ChozoCarryPose.Gripping),
            Show(hand.HandOutstretched, 80),
            Carry(hand, ChozoCarryPose.Closing),
            Show(hand.HandReaching, 8),
            Carry(hand, ChozoCarryPose.Reaching),
            Show(hand.HandsCupped, 32)
        ];

    /// <summary>
    /// The footstep sound cue sits between lifting and planting, so it fires after the 8-update
    /// lift frame.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, ChozoStatueCue>[] Step(
        HorizontalDirection walking,
        ChozoStatueLeg leg) =>
        [
            .. Lifting(walking, leg),
            Cue(new ChozoStatueCue.Signal(ChozoStatueCueKind.PlayFootstepSound)),
            .. Planting(walking, leg)
        ];

    /// <summary>
    /// Same beats as Step but without the footstep sound cue. Used for the step that sets Samus
    /// down.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, ChozoStatueCue>[] QuietStep(
        HorizontalDirection walking,
        ChozoStatueLeg leg) =>
        [
            .. Lifting(walking, leg),
            .. Planting(walking, leg)
        ];

    /// <summary>
    /// The Move cue combines the walking direction with a stride pose, and the Footstep value comes
    /// just before the frame it goes with.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, ChozoStatueCue>[] Lifting(
        HorizontalDirection walking,
        ChozoStatueLeg leg) =>
        [
            Cue(new ChozoStatueCue.Move(
                new ChozoCarryStep(walking, ChozoCarryPose.StridePlant))),
            Cue(new ChozoStatueCue.Footstep(-8)),
            Show(leg.Lifting, 8)
        ];

    /// <summary>
    /// Three more triples of pose, footstep value and frame. The footstep values go -20, -16, then
    /// 0 on the planted frame. These frames add 25 updates, giving 33 per step together with
    /// Lifting.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, ChozoStatueCue>[] Planting(
        HorizontalDirection walking,
        ChozoStatueLeg leg) =>
        [
            Cue(new ChozoStatueCue.Move(
                new ChozoCarryStep(walking, ChozoCarryPose.StrideWeightShift))),
            Cue(new ChozoStatueCue.Footstep(-20)),
            Show(leg.Striding, 11),
            Cue(new ChozoStatueCue.Move(
                new ChozoCarryStep(walking, ChozoCarryPose.StrideLift))),
            Cue(new ChozoStatueCue.Footstep(-16)),
            Show(leg.Planting, 8),
            Cue(new ChozoStatueCue.Move(
                new ChozoCarryStep(walking, ChozoCarryPose.StrideSwing))),
            Cue(new ChozoStatueCue.Footstep(0)),
            Show(leg.Planted, 6)
        ];

    /// <summary>
    /// Uses the direction held by hand.Carries, the same value the walking segments pass to Step.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, ChozoStatueCue> Carry(
        ChozoStatueHand hand,
        ChozoCarryPose pose) =>
        Cue(new ChozoStatueCue.Move(new ChozoCarryStep(hand.Carries, pose)));

    /// <summary>
    /// A frame shown for a fixed number of updates, as against Hold, which has no duration.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, ChozoStatueCue> Show(
        EnemyFrameId frame,
        int duration) =>
        new AnimationBeat<EnemyFrameId, ChozoStatueCue>.Frame(frame, duration);

    private static AnimationBeat<EnemyFrameId, ChozoStatueCue> Hold(
        EnemyFrameId frame) =>
        new AnimationBeat<EnemyFrameId, ChozoStatueCue>.HeldFrame(frame);

    /// <summary>
    /// Wraps a cue as an event beat, so signals and moves can sit in the same array as frames.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, ChozoStatueCue> Cue(
        ChozoStatueCue cue) =>
        new AnimationBeat<EnemyFrameId, ChozoStatueCue>.Event(cue);
}
