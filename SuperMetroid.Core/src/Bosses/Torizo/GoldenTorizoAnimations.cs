/*
 * Builds a read-only dictionary that maps each Golden Torizo body segment to an ordered array of
 * animation beats: poses held for a count, waits, and cues such as signals, phase changes,
 * branches, choices, interrupts and walk paces. The beat order is the sequence that plays, so
 * moving a beat changes when its cue fires relative to the poses around it. The private helpers
 * build sequences shared by several segments from stance, side and stride objects, so each
 * left-facing and right-facing variant has the same shape. The decision fragments are
 * expression-bodied properties with no backing field, so the Segments initializer can read them
 * whatever their declaration order.
 */
using SuperMetroid.Core.Animation;
using static SuperMetroid.Core.Enemies.Artwork.EnemyFrameId;
using static SuperMetroid.Core.Spatial.HorizontalDirection;
using static SuperMetroid.Core.Bosses.Torizo.TorizoAnimationSteps;

namespace SuperMetroid.Core.Bosses.Torizo;

using TorizoAnimationBeat = AnimationBeat<Enemies.Artwork.EnemyFrameId, TorizoCue>;
using TorizoAnimationDefinitionSegments = Dictionary<TorizoBodySegment, AnimationBeat<Enemies.Artwork.EnemyFrameId, TorizoCue>[]>;

/// <summary>
/// Behaviour tables keyed by Golden Torizo body segment.
/// </summary>
internal static partial class GoldenTorizoAnimations
{
    /// <summary>
    /// Segment-keyed animation behavior definitions.
    /// </summary>
    internal static TorizoAnimationDefinitionSegments Segments { get; } = new()
    {
        [TorizoBodySegment.GoldenTorizoDormant] = [
            ShowArtwork(TorizoArtworkLook.Awakening),
            Cue(new TorizoCue.Stepped(Left, Right)),
            Cue(new TorizoCue.Signal(TorizoCueKind.LockAnimation)),
            Cue(new TorizoCue.SetPhase(TorizoPhase.GoldenWaitForSamus)),
            Show(TorizoSide.Left.HalfRisen, 1),
        ],

        [TorizoBodySegment.GoldenTorizoAwakening] = [
            Cue(new TorizoCue.SetPhase(TorizoPhase.Falling)),
        ],

        [TorizoBodySegment.GoldenTorizoDropping] = [
            Show(TorizoSide.Left.HalfRisen, 1),
            Mark(TorizoCueKind.DroppingPoseShown),
        ],

        [TorizoBodySegment.GoldenTorizoFallingAndSittingDown] = [
            Cue(new TorizoCue.Signal(TorizoCueKind.PlayFootstepSound)),
            .. SittingDownFromHalfRisen(
                TorizoSide.Left,
                3,
                4,
                5),
            Cue(new TorizoCue.SetPhase(TorizoPhase.Idle)),
            .. SeatedEyesLightingUp,
        ],

        [TorizoBodySegment.GoldenTorizoRaisingToStandUp] = [
            .. StandingUp(
                TorizoSide.Left,
                32,
                12,
                8,
                8,
                8,
                8),
            Cue(new TorizoCue.Signal(TorizoCueKind.FadeToGoldenColors)),
        ],

        [TorizoBodySegment.GoldenTorizoFightStart] = [
            Cue(new TorizoCue.Signal(TorizoCueKind.UnlockAnimation)),
            Cue(new TorizoCue.Signal(TorizoCueKind.StartGoldenTorizoFight)),
            Show(TorizoSide.Left.UprightWideStance, 16),
        ],

        [TorizoBodySegment.GoldenFacingLeftSpewingChozoOrbsRightFootForward] = Spewing(TorizoSide.Left.FarFootForward),
        [TorizoBodySegment.GoldenFacingLeftSpewingChozoOrbsRightFootForwardEnd] = SpewingEnd(TorizoSide.Left.FarFootForward, TorizoAnimation.GoldenWalkingLeftLeftLegMoving),
        [TorizoBodySegment.GoldenFacingLeftSpewingChozoOrbsLeftFootForward] = Spewing(TorizoSide.Left.NearFootForward),
        [TorizoBodySegment.GoldenFacingLeftSpewingChozoOrbsLeftFootForwardEnd] = SpewingEnd(TorizoSide.Left.NearFootForward, TorizoAnimation.GoldenWalkingLeftRightLegMoving),

        [TorizoBodySegment.GoldenFacingLeftSonicBoomsRightFootForwardThrowing] = SonicBooms(TorizoSide.Left.FarFootForward),
        [TorizoBodySegment.GoldenFacingLeftSonicBoomsRightFootForwardEnd] = WalkingOn(TorizoAnimation.GoldenWalkingLeftLeftLegMoving),
        [TorizoBodySegment.GoldenFacingLeftSonicBoomsLeftFootForwardThrowing] = SonicBooms(TorizoSide.Left.NearFootForward),
        [TorizoBodySegment.GoldenFacingLeftSonicBoomsLeftFootForwardEnd] = WalkingOn(TorizoAnimation.GoldenWalkingLeftRightLegMoving),

        [TorizoBodySegment.GoldenFacingRightSpewingChozoOrbsLeftFootForward] = Spewing(TorizoSide.Right.FarFootForward),
        [TorizoBodySegment.GoldenFacingRightSpewingChozoOrbsLeftFootForwardEnd] = SpewingEnd(TorizoSide.Right.FarFootForward, TorizoAnimation.GoldenWalkingRightRightLegMoving),
        [TorizoBodySegment.GoldenFacingRightSpewingChozoOrbsRightFootForward] = Spewing(TorizoSide.Right.NearFootForward),
        [TorizoBodySegment.GoldenFacingRightSpewingChozoOrbsRightFootForwardEnd] = SpewingEnd(TorizoSide.Right.NearFootForward, TorizoAnimation.GoldenWalkingRightLeftLegMoving),

        [TorizoBodySegment.GoldenFacingRightSonicBoomsLeftFootForwardThrowing] = SonicBooms(TorizoSide.Right.FarFootForward),
        [TorizoBodySegment.GoldenFacingRightSonicBoomsLeftFootForwardEnd] = WalkingOn(TorizoAnimation.GoldenWalkingRightRightLegMoving),
        [TorizoBodySegment.GoldenFacingRightSonicBoomsRightFootForwardThrowing] = SonicBooms(TorizoSide.Right.NearFootForward),
        [TorizoBodySegment.GoldenFacingRightSonicBoomsRightFootForwardEnd] = WalkingOn(TorizoAnimation.GoldenWalkingRightLeftLegMoving),

        [TorizoBodySegment.GoldenFacingLeftLandedBackwardOnLeftFoot] = Attacking(
            TorizoAnimation.GoldenFacingLeftSpewingChozoOrbsLeftFootForward,
            TorizoAnimation.GoldenFacingLeftSonicBoomsLeftFootForward),
        [TorizoBodySegment.GoldenFacingLeftLandedBackwardOnRightFoot] = Attacking(
            TorizoAnimation.GoldenFacingLeftSpewingChozoOrbsRightFootForward,
            TorizoAnimation.GoldenFacingLeftSonicBoomsRightFootForward),
        [TorizoBodySegment.GoldenFacingRightLandedBackwardOnRightFoot] = Attacking(
            TorizoAnimation.GoldenFacingRightSpewingChozoOrbsRightFootForward,
            TorizoAnimation.GoldenFacingRightSonicBoomsRightFootForward),
        [TorizoBodySegment.GoldenFacingRightLandedBackwardOnLeftFoot] = Attacking(
            TorizoAnimation.GoldenFacingRightSpewingChozoOrbsLeftFootForward,
            TorizoAnimation.GoldenFacingRightSonicBoomsLeftFootForward),

        [TorizoBodySegment.GoldenFacingLeftCatchingSuperMissileLeftLegForward] = CatchingSuperMissile(
            TorizoSide.Left.NearFootForward,
            ArmDippingBeforeThrow(TorizoSide.Left.NearFootForward.NearArm)),
        [TorizoBodySegment.GoldenFacingLeftCatchingSuperMissileRightLegForward] = CatchingSuperMissile(
            TorizoSide.Left.FarFootForward,
            ArmDippingBeforeThrow(TorizoSide.Left.FarFootForward.NearArm)),
        [TorizoBodySegment.GoldenFacingRightCatchingSuperMissileRightLegForward] = CatchingSuperMissile(
            TorizoSide.Right.NearFootForward,
            ArmLiftingBeforeThrow(TorizoSide.Right.NearFootForward.NearArm)),
        [TorizoBodySegment.GoldenFacingRightCatchingSuperMissileLeftLegForward] = CatchingSuperMissile(
            TorizoSide.Right.FarFootForward,
            ArmLiftingBeforeThrow(TorizoSide.Right.FarFootForward.NearArm)),

        [TorizoBodySegment.GoldenFacingLeftSittingDownAttack] = SittingDownAttack(TorizoSide.Left),
        [TorizoBodySegment.GoldenFacingRightSittingDownAttack] = SittingDownAttack(TorizoSide.Right),

        [TorizoBodySegment.GoldenReleasingEggs] = [
            Cue(new TorizoCue.Signal(TorizoCueKind.StartStanding)),
            ShowArtwork(TorizoArtworkLook.ChestParting),
            Wait(8),
            ShowArtwork(TorizoArtworkLook.ChestHalfOpen),
            Wait(8),
            ShowArtwork(TorizoArtworkLook.ChestOpen),
            Wait(16),
        ],

        [TorizoBodySegment.GoldenEggLaying] = [
            Cue(new TorizoCue.Signal(TorizoCueKind.PlayEggReleasedSound)),
            Cue(new TorizoCue.Signal(TorizoCueKind.SpawnEgg)),
            Wait(8),
        ],

        [TorizoBodySegment.GoldenChestHeldOpen] = [
            Wait(1),
            Mark(TorizoCueKind.ChestHeldOpen),
        ],

        [TorizoBodySegment.GoldenChestClosing] = [
            ShowArtwork(TorizoArtworkLook.ChestHeldOpen),
            Wait(8),
            ShowArtwork(TorizoArtworkLook.ChestHalfClosed),
            Wait(8),
            ShowArtwork(TorizoArtworkLook.ChestNearlyClosed),
            Wait(8),
            ShowArtwork(TorizoArtworkLook.ChestClosed),
            Cue(new TorizoCue.Signal(TorizoCueKind.StartWalking)),
            Cue(new TorizoCue.Signal(TorizoCueKind.ResumeWalk)),
        ],

        [TorizoBodySegment.GoldenEyeBeamAttack] = [
            Cue(new TorizoCue.SetPhase(TorizoPhase.Falling)),
            Cue(new TorizoCue.Signal(TorizoCueKind.DisableEyeBeamExplosions)),
            Cue(new TorizoCue.Signal(TorizoCueKind.LockAnimation)),
            Wait(8),
            Cue(new TorizoCue.Signal(TorizoCueKind.PlayLaserSound)),
        ],
        [TorizoBodySegment.GoldenEyeBeamFiring] = [
            Cue(new TorizoCue.Signal(TorizoCueKind.SpawnEyeBeam)),
            Wait(4),
        ],
        [TorizoBodySegment.GoldenEyeBeamPause] = [
            Wait(8),
        ],
        [TorizoBodySegment.GoldenEyeBeamGlow] = [
            Wait(3),
            ShowArtwork(TorizoArtworkLook.EyeBeamEyesDark),
            Wait(3),
            ShowArtwork(TorizoArtworkLook.EyeBeamEyesGlowingFaintly),
            Wait(3),
            ShowArtwork(TorizoArtworkLook.EyeBeamEyesGlowingBrightly),
            Wait(3),
            ShowArtwork(TorizoArtworkLook.EyeBeamEyesGlowingFully),
        ],
        [TorizoBodySegment.GoldenEyeBeamEnd] = [
            Cue(new TorizoCue.Signal(TorizoCueKind.EnableEyeBeamExplosions)),
            Wait(8),
            Cue(new TorizoCue.Signal(TorizoCueKind.DisableEyeBeamExplosions)),
            Cue(new TorizoCue.Signal(TorizoCueKind.UnlockAnimation)),
            Cue(new TorizoCue.SetPhase(TorizoPhase.GoldenActive)),
            Cue(new TorizoCue.Signal(TorizoCueKind.ResumeWalk)),
        ],

        [TorizoBodySegment.DodgeTurning] = [
            Cue(new TorizoCue.SetPhase(TorizoPhase.Falling)),
            Cue(new TorizoCue.Signal(TorizoCueKind.LockAnimation)),
            Cue(new TorizoCue.Signal(TorizoCueKind.SetTurningAround)),
            Show(TorizoFacingViewer, 24),
            Cue(new TorizoCue.Signal(TorizoCueKind.UnlockAnimation)),
        ],

        [TorizoBodySegment.GoldenWalkingLeftLeftLegMoving] = Step(
            TorizoSide.Left,
            TorizoSide.Left.NearLegStep,
            NearLegDecisions,
            JumpingBack,
            []),
        [TorizoBodySegment.GoldenWalkingRightRightLegMoving] = Step(
            TorizoSide.Right,
            TorizoSide.Right.NearLegStep,
            NearLegDecisions,
            JumpingBack,
            []),

        [TorizoBodySegment.GoldenWalkingLeftRightLegMoving] = Step(
            TorizoSide.Left,
            TorizoSide.Left.FarLegStep,
            FarLegDecisions,
            JumpingBack,
            []),
        [TorizoBodySegment.GoldenWalkingRightLeftLegMoving] = Step(
            TorizoSide.Right,
            TorizoSide.Right.FarLegStep,
            FarLegDecisions,
            beforeReachingPace: [],
            beforePlantingPace: JumpingBack),

        [TorizoBodySegment.GoldenChozoOrbBurst] = [
            Cue(new TorizoCue.Signal(TorizoCueKind.PlayShotSound)),
            Cue(new TorizoCue.Signal(TorizoCueKind.SpawnGoldenTorizoChozoOrbs)),
            Wait(6),
        ],
    };

    /// <summary>
    /// One branch cue that checks for a jump back from Samus in front. Each access builds a new
    /// array. It is spread into FarLegDecisions, so it also reaches NearLegDecisions, and Step
    /// receives it again as an extra fragment. Every walking stride therefore contains this branch
    /// twice: once among the lifting decisions and once just before a later pace.
    /// </summary>
    private static TorizoAnimationBeat[] JumpingBack =>
    [
        Cue(new TorizoCue.Branch(TorizoBranchKind.GoldenJumpBackFromSamusInFront)),
    ];

    /// <summary>
    /// Yields three branch cues in this order: sit on a morphed Samus behind, leap at a distant
    /// Samus, then jump back. Only the near-leg walking segments use this set, so the sit-down
    /// check is absent from far-leg strides.
    /// </summary>
    private static TorizoAnimationBeat[] NearLegDecisions =>
    [
        Cue(new TorizoCue.Branch(TorizoBranchKind.GoldenSitOnSamusMorphedBehind)),
        ..FarLegDecisions,
    ];

    /// <summary>
    /// Yields two branch cues: the leap check, then the jump-back cue spread from JumpingBack.
    /// NearLegDecisions spreads this set after its own sit-down check, so the relative order of
    /// leap and jump-back is the same in both decision sets.
    /// </summary>
    private static TorizoAnimationBeat[] FarLegDecisions =>
    [
        Cue(new TorizoCue.Branch(TorizoBranchKind.GoldenLeapAtDistantSamus)),
        ..JumpingBack,
    ];

    /// <summary>
    /// Opens an orb-spewing segment with a StartStanding signal, then six poses of the given stance
    /// with counts 6, 3, 3, 3, 3 and 6, 24 in all. The pose that spawns the orbs is not here;
    /// GoldenChozoOrbBurst carries the shot sound and spawn cues.
    /// </summary>
    private static AnimationBeat<Enemies.Artwork.EnemyFrameId, TorizoCue>[] Spewing(TorizoStance stance) =>
    [
        Cue(new TorizoCue.Signal(TorizoCueKind.StartStanding)),
        Show(stance.HeadLowered, 6),
        Show(stance.HeadRaised, 3),
        Show(stance.MouthOpening, 3),
        Show(stance.ArmThrust, 3),
        Show(stance.ArmRaised, 3),
        Show(stance.ArmDrawnBack, 6),
    ];

    /// <summary>
    /// Replays four of Spewing's poses in reverse order, each with a count of 3. It skips
    /// ArmDrawnBack and HeadLowered, so it starts one step back from the pose Spewing ends on. It
    /// then appends the same handoff that the sonic-boom end segments use alone. The walk passed in
    /// comes from the table. For example, left-facing far-foot-forward is paired with
    /// GoldenWalkingLeftLeftLegMoving.
    /// </summary>
    private static AnimationBeat<Enemies.Artwork.EnemyFrameId, TorizoCue>[] SpewingEnd(
        TorizoStance stance,
        TorizoAnimation walk)
    {
        // A list rather than a collection expression, because the WalkingOn beats are added after
        // the four fixed poses.
        List<AnimationBeat<Enemies.Artwork.EnemyFrameId, TorizoCue>> beats =
        [
            Show(stance.ArmRaised, 3),
            Show(stance.ArmThrust, 3),
            Show(stance.MouthOpening, 3),
            Show(stance.HeadRaised, 3),
        ];
        // WalkingOn comes from TorizoAnimationSteps. Appending it last means the hand-off to
        // walking fires only after all four reverse poses have played.
        beats.AddRange(WalkingOn(walk));
        // Copies the list into the array type that the segment dictionary stores.
        return beats.ToArray();
    }

    /// <summary>
    /// Two throws in a row, near arm first and then far arm. Both use the lowered-head pose, the
    /// same numbers 3, 1 and 4, and the same golden sonic-boom spawn cue. So each sonic-boom
    /// segment spawns that cue twice, once per arm.
    /// </summary>
    private static AnimationBeat<Enemies.Artwork.EnemyFrameId, TorizoCue>[] SonicBooms(TorizoStance stance) =>
    [
        .. SonicBoomThrow(
            stance.HeadLowered,
            stance.NearArm,
            3,
            1,
            4,
            TorizoCueKind.SpawnGoldenTorizoSonicBoom),
        .. SonicBoomThrow(
            stance.HeadLowered,
            stance.FarArm,
            3,
            1,
            4,
            TorizoCueKind.SpawnGoldenTorizoSonicBoom),
    ];

    /// <summary>
    /// Wraps a single Choice cue of kind GoldenAttack that picks between the two given animations.
    /// In every landed-backward entry, both options use the same foot forward as the landing foot.
    /// For example, landing on the left foot offers SpewingChozoOrbsLeftFootForward or
    /// SonicBoomsLeftFootForward.
    /// </summary>
    private static AnimationBeat<Enemies.Artwork.EnemyFrameId, TorizoCue>[] Attacking(
        TorizoAnimation spewing,
        TorizoAnimation sonicBooms) =>
    [
        Cue(new TorizoCue.Choice(TorizoChoiceKind.GoldenAttack, spewing, sonicBooms)),
    ];

    /// <summary>
    /// Builds the super-missile catch for one stance. A quick near-arm sweep goes from Down up to
    /// Overhead and back to Level, one count per pose. The caller's arm fragment follows, then the
    /// arm rises again, the missile spawns and the arm is held overhead. Finally the arm lowers
    /// back down and the caught missile is cleared. The counts add to 92 for the left-facing dip
    /// variant (8 + 6 + 78) and 89 for the right-facing lift variant (8 + 3 + 78).
    /// </summary>
    private static AnimationBeat<Enemies.Artwork.EnemyFrameId, TorizoCue>[] CatchingSuperMissile(
        TorizoStance stance,
        AnimationBeat<Enemies.Artwork.EnemyFrameId, TorizoCue>[] armBeforeThrow)
    {
        // The sound and Falling phase cues come before any pose, so they take effect as the catch
        // starts. The eight poses that follow, head plus seven arm poses, each have a count of 1.
        List<AnimationBeat<Enemies.Artwork.EnemyFrameId, TorizoCue>> beats =
        [
            Cue(new TorizoCue.Signal(TorizoCueKind.PlaySonicBoomSound)),
            Cue(new TorizoCue.SetPhase(TorizoPhase.Falling)),
            Show(stance.HeadLowered, 1),
            Show(stance.NearArm.Down, 1),
            Show(stance.NearArm.Lifting, 1),
            Show(stance.NearArm.Level, 1),
            Show(stance.NearArm.Raised, 1),
            Show(stance.NearArm.Overhead, 1),
            Show(stance.NearArm.Raised, 1),
            Show(stance.NearArm.Level, 1),
        ];
        // The fragment goes between the sweep's final Level pose and the Level pose that follows,
        // so both variants return to Level before the throw rises.
        beats.AddRange(armBeforeThrow);
        // From here the counts rise to 2, so the windup after the fragment plays slower than the
        // opening sweep.
        beats.Add(Show(stance.NearArm.Level, 2));
        beats.Add(Show(stance.NearArm.Raised, 2));
        // The spawn cue sits between Raised and the 48-count Overhead hold. The missile therefore
        // appears at the start of the longest pose in the sequence.
        beats.Add(Cue(new TorizoCue.Signal(TorizoCueKind.SpawnSuperMissile)));
        // 48 counts, more than half of the 78 counts that follow the arm fragment.
        beats.Add(Show(stance.NearArm.Overhead, 48));
        // The lowering path mirrors the rise: Raised, Level, Lifting, then Down, two counts each.
        beats.Add(Show(stance.NearArm.Raised, 2));
        beats.Add(Show(stance.NearArm.Level, 2));
        beats.Add(Show(stance.NearArm.Lifting, 2));
        beats.Add(Show(stance.NearArm.Down, 2));
        // The sequence returns to the lowered-head pose, where the catch began, before switching
        // to the far arm.
        beats.Add(Show(stance.HeadLowered, 2));
        // The 16-count far-arm pose is the last pose, so the clear cue fires only after it.
        beats.Add(Show(stance.FarArm.Down, 16));
        // Clearing comes last. Any beat added after it would play while the caught missile is
        // already cleared.
        beats.Add(Cue(new TorizoCue.Signal(TorizoCueKind.ClearCaughtSuperMissile)));
        return beats.ToArray();
    }

    /// <summary>
    /// Left-facing fragment: Lifting 1, Down 3, Lifting 2, six counts in all. Set between two Level
    /// poses, it dips the arm from Level down to Down and back up.
    /// </summary>
    private static TorizoAnimationBeat[] ArmDippingBeforeThrow(TorizoArmPoses arm) =>
    [
        Show(arm.Lifting, 1),
        Show(arm.Down, 3),
        Show(arm.Lifting, 2),
    ];

    /// <summary>
    /// Right-facing fragment: a single Lifting pose of 3 counts between the two Level poses, so
    /// that arm has no dip.
    /// </summary>
    private static TorizoAnimationBeat[] ArmLiftingBeforeThrow(TorizoArmPoses arm) =>
    [
        Show(arm.Lifting, 3),
    ];

    /// <summary>
    /// A StartStanding signal, then a sit-down and a stand-up for the given side, then a
    /// StartWalking signal. The sit-down numbers 8, 8, 6, 6, 4, 4 add to 36 and shrink as it goes.
    /// The stand-up numbers 8, 8, 8, 8, 10, 10 add to 52. The first stand-up in
    /// GoldenTorizoRaisingToStandUp uses 32, 12, 8, 8, 8, 8 instead.
    /// </summary>
    private static AnimationBeat<Enemies.Artwork.EnemyFrameId, TorizoCue>[] SittingDownAttack(
        TorizoSide side) =>
    [
        Cue(new TorizoCue.Signal(TorizoCueKind.StartStanding)),
        .. SittingDown(
            side,
            8,
            8,
            6,
            6,
            4,
            4),
        .. StandingUp(
            side,
            8,
            8,
            8,
            8,
            10,
            10),
        Cue(new TorizoCue.Signal(TorizoCueKind.StartWalking)),
    ];

    /// <summary>
    /// Builds one walking stride. Five stride poses alternate with five Walk paces taken from
    /// stride.Paces: lifting for 8 counts, then swinging, reaching, planting and planted for 4
    /// each, 24 in all. Decision and interrupt cues sit at fixed points between them. The two extra
    /// fragments go just before the reaching pace and the planting pace. Most strides pass
    /// JumpingBack as beforeReachingPace. GoldenWalkingRightLeftLegMoving passes it as
    /// beforePlantingPace, so its second jump-back check comes one pose later.
    /// </summary>
    private static AnimationBeat<Enemies.Artwork.EnemyFrameId, TorizoCue>[] Step(
        TorizoSide side,
        TorizoStride stride,
        AnimationBeat<Enemies.Artwork.EnemyFrameId, TorizoCue>[] liftingDecisions,
        AnimationBeat<Enemies.Artwork.EnemyFrameId, TorizoCue>[] beforeReachingPace,
        AnimationBeat<Enemies.Artwork.EnemyFrameId, TorizoCue>[] beforePlantingPace)
    {
        // The Stepped cue, carrying the side's facing and the stride's foot, comes first, ahead of
        // the phase and walking signals. The footstep sound and the 8-count lifting pose follow.
        List<AnimationBeat<Enemies.Artwork.EnemyFrameId, TorizoCue>> beats =
        [
            Cue(new TorizoCue.Stepped(side.Facing, stride.Foot)),
            Cue(new TorizoCue.SetPhase(TorizoPhase.GoldenActive)),
            Cue(new TorizoCue.Signal(TorizoCueKind.StartWalking)),
            Cue(new TorizoCue.Signal(TorizoCueKind.PlayFootstepSound)),
            Show(stride.Lifting, 8),
        ];

        // The decisions run after the lifting pose and before any pace. A branch taken here
        // happens before the Torizo moves in this stride.
        beats.AddRange(liftingDecisions);
        // The stunned interrupt comes before the eye-beam interrupt, so where both could apply at
        // this point, the stun is listed first.
        beats.Add(Cue(new TorizoCue.Interrupt(TorizoInterruptKind.GoldenStaggerWhenStunned, TorizoAnimation.Stunned)));
        beats.Add(Cue(new TorizoCue.Interrupt(TorizoInterruptKind.GoldenEyeBeamAtMediumRange, TorizoAnimation.GoldenEyeBeamAttack)));
        // Each pace uses the GoldenTorizo walker definition with the current side. Only the pace
        // value changes between the five Walk beats.
        beats.Add(Walk(TorizoWalkerDefinitions.GoldenTorizo, side, stride.Paces.AfterLifting));
        beats.Add(Show(stride.Swinging, 4));
        beats.Add(Walk(TorizoWalkerDefinitions.GoldenTorizo, side, stride.Paces.AfterSwinging));
        beats.Add(Show(stride.Reaching, 4));
        // The low-health egg interrupt is checked only after the reaching pose. That is later than
        // the stun and eye-beam checks, and before the optional reaching fragment.
        beats.Add(Cue(new TorizoCue.Interrupt(TorizoInterruptKind.GoldenEggsAtLowHealth, TorizoAnimation.GoldenReleasingEggs)));
        // Empty for GoldenWalkingRightLeftLegMoving and JumpingBack for the other walking
        // segments.
        beats.AddRange(beforeReachingPace);
        beats.Add(Walk(TorizoWalkerDefinitions.GoldenTorizo, side, stride.Paces.AfterReaching));
        beats.Add(Show(stride.Planting, 4));
        // Empty for all walking segments except GoldenWalkingRightLeftLegMoving.
        beats.AddRange(beforePlantingPace);
        beats.Add(Walk(TorizoWalkerDefinitions.GoldenTorizo, side, stride.Paces.AfterPlanting));
        beats.Add(Show(stride.Planted, 4));
        // The stride ends on a pace rather than a pose, so the last movement of each step comes
        // after the planted pose.
        beats.Add(Walk(TorizoWalkerDefinitions.GoldenTorizo, side, stride.Paces.AfterPlanted));
        return beats.ToArray();
    }
}
