/*
 * Builds Mother Brain's body and head animation tables in two layers: segment tables that map each
 * segment key to a beat array of timed frames and cues, and starting tables that map a requested
 * segment to the Animation that plays it. The starting tables compose segments into lead, repeat
 * and loop phases. Private builders produce the beat arrays, so walk speeds share one stride and
 * the phase 2 and phase 3 heads share one timing through the HeadMouth frame sets.
 * BodyStartingWith and HeadStartingWith are plain lookups into the starting tables. Each starting
 * table reads a segment table that is declared above it in this file, so textual initializer order
 * fills the segment table first.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// The base game's Mother Brain animation table. Each entry
/// interleaves displayed frames with asynchronously executed events through the
/// generic animation segment/sequence/cycle vocabulary, preserving verified base
/// timings. Mouth transitions are concrete segments; the playing animation is whatever
/// sequence of them is active.
/// </summary>
internal static partial class MotherBrainAnimations
{
    /// <summary>
    /// Repeat count for the HandBeamCharge segment. Each repeat has two beats of duration 1, so the
    /// four repeats span 8 and spawn four particle-and-energy pairs.
    /// </summary>
    private const int HandBeamCharges = 4;
    /// <summary>
    /// Repeat count for the DyingDroolBurst segment. Each burst shows the dropped jaw for 3 and
    /// then spawns one drool, so a run gives four drools over 12 updates.
    /// </summary>
    private const int DroolsPerBurst = 4;
    /// <summary>
    /// Rings per volley, counting the ring that the opening segment spawns. OnionRingVolley repeats
    /// the shot segment rings - 1 times, so 4 yields three extra shots.
    /// </summary>
    private const int RingsOfFour = 4;
    /// <summary>
    /// Used only for TwoOnionRingsPhase2: the opening ring plus one repeated shot.
    /// </summary>
    private const int RingsOfTwo = 2;

    /// <summary>
    /// Expression-bodied, so every read builds a new cue, here at offset (36, -40). It alternates
    /// with ChargeEnergy inside HandBeamCharge, so each charge repeat spawns one of each.
    /// </summary>
    private static MotherBrainBodyCue ChargeParticle => new MotherBrainBodyCue.SpawnHandDust(
        new SuperMetroid.Core.Spatial.Offset16<SuperMetroid.Core.Spatial.RoomPixels>(36, -40),
        SuperMetroid.Core.Enemies.Projectiles.DustExplosionAnimation.MotherBrainElbowChargeParticle);
    /// <summary>
    /// Second charge cue, at (34, -42), two pixels left of and two above ChargeParticle, and using
    /// the energy dust animation.
    /// </summary>
    private static MotherBrainBodyCue ChargeEnergy => new MotherBrainBodyCue.SpawnHandDust(
        new SuperMetroid.Core.Spatial.Offset16<SuperMetroid.Core.Spatial.RoomPixels>(34, -42),
        SuperMetroid.Core.Enemies.Projectiles.DustExplosionAnimation.MotherBrainElbowChargeEnergy);

    /// <summary>
    /// Body segment table. Walk entries differ only in per-frame duration, and each stride has
    /// eight frames, so ReallyFast spans 8 × 2 = 16 and ReallySlow spans 8 × 10 = 80.
    /// CrouchAndStandUp appends its own stand-up to Crouch, so the crouched frame shows for 8 twice
    /// in a row and the y shifts net +38 - 38 = 0. LeanDown (+12) and StandAfterLeaning (-12) are
    /// matching halves. HandBeamFire keeps the standing frame for 240 before AdvanceHandBeamPhase.
    /// </summary>
    internal static AnimationSegments<MotherBrainBodySegment, EnemyFrameId, MotherBrainBodyCue> BodySegments { get; } = new(
        new Dictionary<MotherBrainBodySegment, AnimationBeat<EnemyFrameId, MotherBrainBodyCue>[]>
        {
            [MotherBrainBodySegment.WalkForwardReallyFast] = WalkForward(2),
            [MotherBrainBodySegment.WalkForwardFast] = WalkForward(4),
            [MotherBrainBodySegment.WalkForwardMedium] = WalkForward(6),
            [MotherBrainBodySegment.WalkForwardSlow] = WalkForward(8),
            [MotherBrainBodySegment.WalkForwardReallySlow] = WalkForward(10),
            [MotherBrainBodySegment.WalkBackwardSlow] = WalkBackward(8),
            [MotherBrainBodySegment.WalkBackwardReallyFast] = WalkBackward(2),
            [MotherBrainBodySegment.WalkBackwardFast] = WalkBackward(4),
            [MotherBrainBodySegment.WalkBackwardMedium] = WalkBackward(6),
            [MotherBrainBodySegment.WalkBackwardReallySlow] = WalkBackward(10),
            [MotherBrainBodySegment.CrouchAndStandUp] =
            [
                .. Crouch(lean: 8, uncrouch: 8),
                BodyShow(EnemyFrameId.MotherBrainBodyCrouched, 8),
                BodyCue(new MotherBrainBodyCue.Move(new(0, -10))),
                Pose(MotherBrainBodyPose.CrouchingTransition),
                BodyShow(EnemyFrameId.MotherBrainBodyUncrouching, 8),
                BodyCue(new MotherBrainBodyCue.Move(new(0, -16))),
                BodyShow(EnemyFrameId.MotherBrainBodyLeaningDown, 8),
                BodyCue(new MotherBrainBodyCue.Move(new(0, -12))),
                BodyShow(EnemyFrameId.MotherBrainBodyStanding, 8),
                Pose(MotherBrainBodyPose.Standing),
            ],
            [MotherBrainBodySegment.StandAfterCrouchSlow] = StandUp(16).ToArray(),
            [MotherBrainBodySegment.StandAfterCrouchFast] = StandUp(8).ToArray(),
            [MotherBrainBodySegment.StandAfterLeaning] = new AnimationBeat<EnemyFrameId, MotherBrainBodyCue>[]
            {
                Pose(MotherBrainBodyPose.CrouchingTransition),
                BodyShow(EnemyFrameId.MotherBrainBodyLeaningDown, 8),
                BodyCue(new MotherBrainBodyCue.Move(new(0, -12))),
                BodyShow(EnemyFrameId.MotherBrainBodyStanding, 8),
                Pose(MotherBrainBodyPose.Standing),
            },
            [MotherBrainBodySegment.LeanDown] = new AnimationBeat<EnemyFrameId, MotherBrainBodyCue>[]
            {
                Pose(MotherBrainBodyPose.CrouchingTransition),
                BodyShow(EnemyFrameId.MotherBrainBodyStanding, 8),
                BodyCue(new MotherBrainBodyCue.Move(new(0, 12))),
                Pose(MotherBrainBodyPose.LeaningDown),
                BodyShow(EnemyFrameId.MotherBrainBodyLeaningDown, 8),
            },
            [MotherBrainBodySegment.Crouched] = new AnimationBeat<EnemyFrameId, MotherBrainBodyCue>[]
            {
                Pose(MotherBrainBodyPose.Crouched),
                BodyShow(EnemyFrameId.MotherBrainBodyCrouched, 8),
            },
            [MotherBrainBodySegment.CrouchSlow] = Crouch(lean: 8, uncrouch: 8).ToArray(),
            [MotherBrainBodySegment.CrouchFast] = Crouch(lean: 2, uncrouch: 2).ToArray(),
            [MotherBrainBodySegment.HandBeam] = new AnimationBeat<EnemyFrameId, MotherBrainBodyCue>[]
            {
                Pose(MotherBrainBodyPose.DeathBeam), BodyShow(EnemyFrameId.MotherBrainBodyStanding, 1),
                BodyShow(EnemyFrameId.MotherBrainBodyHandCurling, 1),
                BodyShow(EnemyFrameId.MotherBrainBodyArmDrawnBack, 1),
            },
            [MotherBrainBodySegment.HandBeamCharge] = new AnimationBeat<EnemyFrameId, MotherBrainBodyCue>[]
            {
                BodyCue(ChargeParticle), BodyShow(EnemyFrameId.MotherBrainBodyArmDrawnBack, 1),
                BodyCue(ChargeEnergy), BodyShow(EnemyFrameId.MotherBrainBodyArmDrawnBack, 1),
            },
            [MotherBrainBodySegment.HandBeamFire] = new AnimationBeat<EnemyFrameId, MotherBrainBodyCue>[]
            {
                BodyShow(EnemyFrameId.MotherBrainBodyArmDrawnBack, 1),
                BodyCue(MotherBrainBodyCue.FireHandBeam),
                BodyShow(EnemyFrameId.MotherBrainBodyArmFlungOut, 1),
                BodyShow(EnemyFrameId.MotherBrainBodyArmReturning, 1),
                BodyShow(EnemyFrameId.MotherBrainBodyStanding, 240),
                BodyCue(MotherBrainBodyCue.AdvanceHandBeamPhase),
                Pose(MotherBrainBodyPose.Standing),
            },
        });

    /// <summary>
    /// Every MotherBrainBodySegment value except the three hand-beam ones becomes a one-phase
    /// animation ending with AnimationEnd.Holds. The initializer then adds the composite HandBeam
    /// entry. HandBeamCharge and HandBeamFire get no key of their own.
    /// </summary>
    internal static Dictionary<MotherBrainBodySegment, Animation<MotherBrainBodySegment>> BodyStartingAt { get; }
        = new(Enum.GetValues<MotherBrainBodySegment>()
            .Except([MotherBrainBodySegment.HandBeam, MotherBrainBodySegment.HandBeamCharge, MotherBrainBodySegment.HandBeamFire])
            .Select(segment => KeyValuePair.Create(segment,
                new Animation<MotherBrainBodySegment>([BodySegments.Whole(segment)], AnimationEnd.Holds))))
        {
            // The wind-up (three frames of 1) comes first, then four charges (8), then the throw
            // (1 + 1 + 1 + 240). The run spans 3 + 8 + 243 = 254 before it holds.
            [MotherBrainBodySegment.HandBeam] = new([
                BodySegments.Whole(MotherBrainBodySegment.HandBeam),
                BodySegments.Repeated(MotherBrainBodySegment.HandBeamCharge, HandBeamCharges),
                BodySegments.Whole(MotherBrainBodySegment.HandBeamFire),
            ], AnimationEnd.Holds),
        };

    /// <summary>
    /// A direct Dictionary index, so HandBeamCharge or HandBeamFire throws KeyNotFoundException.
    /// </summary>
    internal static Animation<MotherBrainBodySegment> BodyStartingWith(
        MotherBrainBodySegment segment)
        => BodyStartingAt[segment];

    /// <summary>
    /// An eight-frame forward stride, with each frame shown for duration. The offsets sum to x 1 +
    /// 2 + 0 + 3 + 15 + 6 - 2 - 1 = +24 and y 0, so a stride ends at its starting height.
    /// StepAndMove follows each planting frame. The pose is Walking until just before the final
    /// legs-together frame.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, MotherBrainBodyCue>[] WalkForward(int duration) =>
    [
        Pose(MotherBrainBodyPose.Walking),
        BodyShow(EnemyFrameId.MotherBrainBodyStanding, duration),
        BodyCue(new MotherBrainBodyCue.Move(new(x: 1, y: -2))),
        BodyShow(EnemyFrameId.MotherBrainBodyWalkingNearLegLifting, duration),
        BodyCue(new MotherBrainBodyCue.Move(new(x: 2, y: 0))),
        BodyShow(EnemyFrameId.MotherBrainBodyWalkingNearLegReaching, duration),
        BodyCue(new MotherBrainBodyCue.Move(new(x: 0, y: 1))),
        BodyShow(EnemyFrameId.MotherBrainBodyWalkingNearLegPlanting, duration),
        BodyCue(new MotherBrainBodyCue.StepAndMove(new(x: 3, y: 1))),
        BodyShow(EnemyFrameId.MotherBrainBodyWalkingLegsApart, duration),
        BodyCue(new MotherBrainBodyCue.Move(new(x: 15, y: -2))),
        BodyShow(EnemyFrameId.MotherBrainBodyWalkingFarLegLifting, duration),
        BodyCue(new MotherBrainBodyCue.Move(new(x: 6, y: -4))),
        BodyShow(EnemyFrameId.MotherBrainBodyWalkingFarLegPassing, duration),
        BodyCue(new MotherBrainBodyCue.Move(new(x: -2, y: 4))),
        BodyShow(EnemyFrameId.MotherBrainBodyWalkingFarLegPlanting, duration),
        BodyCue(new MotherBrainBodyCue.StepAndMove(new(x: -1, y: 2))),
        Pose(MotherBrainBodyPose.Standing),
        BodyShow(EnemyFrameId.MotherBrainBodyWalkingLegsTogether, duration),
    ];

    /// <summary>
    /// The same eight frames in reverse order. The offsets total x 1 + 2 - 6 - 15 - 3 + 0 - 2 - 1 =
    /// -24 and y 0, cancelling one forward stride in position even though the individual steps
    /// differ from WalkForward's.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, MotherBrainBodyCue>[] WalkBackward(int duration) =>
    [
        Pose(MotherBrainBodyPose.Walking),
        BodyShow(EnemyFrameId.MotherBrainBodyWalkingLegsTogether, duration),
        BodyCue(new MotherBrainBodyCue.Move(new(x: 1, y: -2))),
        BodyShow(EnemyFrameId.MotherBrainBodyWalkingFarLegPlanting, duration),
        BodyCue(new MotherBrainBodyCue.Move(new(x: 2, y: -4))),
        BodyShow(EnemyFrameId.MotherBrainBodyWalkingFarLegPassing, duration),
        BodyCue(new MotherBrainBodyCue.Move(new(x: -6, y: 4))),
        BodyShow(EnemyFrameId.MotherBrainBodyWalkingFarLegLifting, duration),
        BodyCue(new MotherBrainBodyCue.StepAndMove(new(x: -15, y: 2))),
        BodyShow(EnemyFrameId.MotherBrainBodyWalkingLegsApart, duration),
        BodyCue(new MotherBrainBodyCue.Move(new(x: -3, y: -1))),
        BodyShow(EnemyFrameId.MotherBrainBodyWalkingNearLegPlanting, duration),
        BodyCue(new MotherBrainBodyCue.Move(new(x: 0, y: -1))),
        BodyShow(EnemyFrameId.MotherBrainBodyWalkingNearLegReaching, duration),
        BodyCue(new MotherBrainBodyCue.Move(new(x: -2, y: 0))),
        BodyShow(EnemyFrameId.MotherBrainBodyWalkingNearLegLifting, duration),
        BodyCue(new MotherBrainBodyCue.StepAndMove(new(x: -1, y: 2))),
        Pose(MotherBrainBodyPose.Standing),
        BodyShow(EnemyFrameId.MotherBrainBodyStanding, duration),
    ];

    /// <summary>
    /// Standing 8, leaning for lean, uncrouching for uncrouch, then crouched 8, with y shifts of
    /// +12, +16 and +10 (38 in total) between them. CrouchSlow spans 32 and CrouchFast 8 + 2 + 2 +
    /// 8 = 20.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, MotherBrainBodyCue>[] Crouch(int lean, int uncrouch) =>
    [
        Pose(MotherBrainBodyPose.CrouchingTransition),
        BodyShow(EnemyFrameId.MotherBrainBodyStanding, 8),
        BodyCue(new MotherBrainBodyCue.Move(new(0, 12))),
        BodyShow(EnemyFrameId.MotherBrainBodyLeaningDown, lean),
        BodyCue(new MotherBrainBodyCue.Move(new(0, 16))),
        BodyShow(EnemyFrameId.MotherBrainBodyUncrouching, uncrouch),
        BodyCue(new MotherBrainBodyCue.Move(new(0, 10))),
        Pose(MotherBrainBodyPose.Crouched),
        BodyShow(EnemyFrameId.MotherBrainBodyCrouched, 8),
    ];

    /// <summary>
    /// Crouch's four frames in reverse order, each lasting duration, with y shifts of -10, -16 and
    /// -12 that undo Crouch's +38. StandAfterCrouchSlow spans 64 and StandAfterCrouchFast 32.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, MotherBrainBodyCue>[] StandUp(int duration) =>
    [
        Pose(MotherBrainBodyPose.CrouchingTransition),
        BodyShow(EnemyFrameId.MotherBrainBodyCrouched, duration),
        BodyCue(new MotherBrainBodyCue.Move(new(0, -10))),
        BodyShow(EnemyFrameId.MotherBrainBodyUncrouching, duration),
        BodyCue(new MotherBrainBodyCue.Move(new(0, -16))),
        BodyShow(EnemyFrameId.MotherBrainBodyLeaningDown, duration),
        BodyCue(new MotherBrainBodyCue.Move(new(0, -12))),
        BodyShow(EnemyFrameId.MotherBrainBodyStanding, duration),
        Pose(MotherBrainBodyPose.Standing),
    ];

        /// <summary>
        /// A timed body frame; its duration sets how long it stays before the next beat.
        /// </summary>
        private static AnimationBeat<EnemyFrameId, MotherBrainBodyCue> BodyShow(EnemyFrameId frame, int duration)
        => new AnimationBeat<EnemyFrameId, MotherBrainBodyCue>.Frame(frame, duration);

    /// <summary>
    /// A body event beat. Its position in the array decides which frames it falls between.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, MotherBrainBodyCue> BodyCue(MotherBrainBodyCue cue)
        => new AnimationBeat<EnemyFrameId, MotherBrainBodyCue>.Event(cue);

    /// <summary>
    /// A pose change is just a SetPose event, so it is ordered among the frames like any other cue.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, MotherBrainBodyCue> Pose(MotherBrainBodyPose pose)
        => BodyCue(new MotherBrainBodyCue.SetPose(pose));

    /// <summary>
    /// Head segment table. Phase 2 and phase 3 variants come from one builder given WholeHead or
    /// DamagedHead, so they differ only in frames. Each Held segment is a single HeldFrame that
    /// Resting attaches as the resting tail. FourOnionRingsPhase2 and TwoOnionRingsPhase2 hold
    /// identical beats, and the ring count comes from HeadStartingAt. Timings include
    /// HyperBeamRecoil 3 + 6 + 67 + 5 = 81 and Corpse 3 + 3 + 65 + 65 = 136.
    /// </summary>
    internal static AnimationSegments<MotherBrainHeadSegment, EnemyFrameId, MotherBrainHeadCue> HeadSegments { get; } = new(
        new Dictionary<MotherBrainHeadSegment, AnimationBeat<EnemyFrameId, MotherBrainHeadCue>[]>
        {
            [MotherBrainHeadSegment.StretchingPhase2] = Stretching(WholeHead),
            [MotherBrainHeadSegment.StretchingPhase2Held] =
                [Held(EnemyFrameId.MotherBrainHeadEyeGlaring)],
            [MotherBrainHeadSegment.StretchingPhase3] = Stretching(DamagedHead),
            [MotherBrainHeadSegment.StretchingPhase3Held] =
                [Held(EnemyFrameId.MotherBrainDarkHeadEyeGlaring)],
            [MotherBrainHeadSegment.HyperBeamRecoil] =
            [
                Cue(MotherBrainHeadCueKind.ShakeBrain),
                Show(EnemyFrameId.MotherBrainDarkHeadEyeGlaring, 3),
                Show(EnemyFrameId.MotherBrainDarkHeadJawDropping, 6),
                Cue(MotherBrainHeadCueKind.SpawnBigPurpleBreath),
                HeadCue(MotherBrainHeadCue.Sound(MotherBrainSoundDefinitions.Roar)),
                Show(EnemyFrameId.MotherBrainDarkHeadJawDropped, 67),
                Show(EnemyFrameId.MotherBrainDarkHeadJawDropping, 5),
            ],
            [MotherBrainHeadSegment.HyperBeamRecoilHeld] =
                [Held(EnemyFrameId.MotherBrainDarkHeadEyeGlaring)],
            [MotherBrainHeadSegment.WholeHeadMouthClosed] =
                [Held(EnemyFrameId.MotherBrainHeadEyeShut)],
            [MotherBrainHeadSegment.Decapitated] =
            [
                Show(EnemyFrameId.MotherBrainDarkHeadEyeGlaring, 9),
                Show(EnemyFrameId.MotherBrainDarkHeadEyeOpen, 5),
            ],
            [MotherBrainHeadSegment.DecapitatedHeld] = [Held(EnemyFrameId.MotherBrainDarkHeadEyeShut)],
            [MotherBrainHeadSegment.DyingDrool] =
            [
                Cue(MotherBrainHeadCueKind.ShakeBrain),
                Show(EnemyFrameId.MotherBrainDarkHeadEyeGlaring, 5),
                Show(EnemyFrameId.MotherBrainDarkHeadJawDropping, 5),
                HeadCue(MotherBrainHeadCue.Sound(MotherBrainSoundDefinitions.Roar)),
            ],
            [MotherBrainHeadSegment.DyingDroolBurst] =
            [
                Show(EnemyFrameId.MotherBrainDarkHeadJawDropped, 3),
                Cue(MotherBrainHeadCueKind.SpawnDrool),
            ],
            [MotherBrainHeadSegment.DyingDroolLoop] =
            [
                Show(EnemyFrameId.MotherBrainDarkHeadJawDropped, 3),
                Cue(MotherBrainHeadCueKind.MaybeDroolAgain),
            ],
            [MotherBrainHeadSegment.FiringRainbowBeam] =
                [Held(EnemyFrameId.MotherBrainHeadEyeGlaring)],
            [MotherBrainHeadSegment.NeutralPhase2] = Neutral(WholeHead),
            [MotherBrainHeadSegment.NeutralPhase2Hold] =
            [
                Show(EnemyFrameId.MotherBrainHeadEyeGlaring, 9),
                Cue(MotherBrainHeadCueKind.MaybeHoldNeutralPhase2),
                Show(EnemyFrameId.MotherBrainHeadEyeOpen, 5),
            ],
            [MotherBrainHeadSegment.NeutralPhase3] = Neutral(DamagedHead),
            [MotherBrainHeadSegment.NeutralPhase3Hold] =
            [
                Show(EnemyFrameId.MotherBrainDarkHeadEyeGlaring, 9),
                Show(EnemyFrameId.MotherBrainDarkHeadEyeOpen, 9),
                Cue(MotherBrainHeadCueKind.MaybeHoldNeutralPhase3),
                Show(EnemyFrameId.MotherBrainDarkHeadEyeShut, 5),
            ],
            [MotherBrainHeadSegment.Corpse] =
            [
                Show(EnemyFrameId.MotherBrainDarkHeadEyeShut, 3),
                Show(EnemyFrameId.MotherBrainDarkHeadEyeOpen, 3),
                Show(EnemyFrameId.MotherBrainDarkHeadEyeGlaring, 65),
                Show(EnemyFrameId.MotherBrainHeadCorpseSlumping, 65),
            ],
            [MotherBrainHeadSegment.CorpseHeld] = [Held(EnemyFrameId.MotherBrainHeadCorpseSlumped)],
            [MotherBrainHeadSegment.FourOnionRingsPhase2] = Phase2VolleyOpening,
            [MotherBrainHeadSegment.OnionRingShotPhase2] = OnionRingShot(WholeHead, RingAimedAtSamus),
            [MotherBrainHeadSegment.OnionRingVolleyEndPhase2] = OnionRingVolleyEnd(WholeHead),
            [MotherBrainHeadSegment.TwoOnionRingsPhase2] = Phase2VolleyOpening,
            [MotherBrainHeadSegment.AttackingBabyMetroid] =
            [
                Cue(MotherBrainHeadCueKind.CountBabyMetroidAttack),
                Cue(MotherBrainHeadCueKind.DisableNeckMovement),
                Cue(MotherBrainHeadCueKind.AimOnionRingsAtBabyMetroid),
            ],
            [MotherBrainHeadSegment.AttackingSamusFourOnionRingsPhase3] =
            [
                Cue(MotherBrainHeadCueKind.ResetBabyMetroidAttacks),
                Cue(MotherBrainHeadCueKind.DisableNeckMovement),
                Cue(MotherBrainHeadCueKind.AimOnionRingsAtSamus),
            ],
            [MotherBrainHeadSegment.FourOnionRingsPhase3] = OnionRingVolleyOpening(
                DamagedHead, [], Cue(MotherBrainHeadCueKind.QueueBabyMetroidAttackSound), RingAimedBefore),
            [MotherBrainHeadSegment.OnionRingShotPhase3] = OnionRingShot(DamagedHead, RingAimedBefore),
            [MotherBrainHeadSegment.OnionRingVolleyEndPhase3] = OnionRingVolleyEnd(DamagedHead),
            [MotherBrainHeadSegment.BombPhase2] = Bomb(WholeHead, afterburns: 7),
            [MotherBrainHeadSegment.BombPhase3] = Bomb(DamagedHead, afterburns: 1),
            [MotherBrainHeadSegment.Laser] =
            [
                Show(EnemyFrameId.MotherBrainHeadEyeOpen, 17),
                Show(EnemyFrameId.MotherBrainHeadEyeGlaring, 5),
                Cue(MotherBrainHeadCueKind.SpawnLaser),
                Show(EnemyFrameId.MotherBrainHeadEyeGlaring, 33),
                Cue(MotherBrainHeadCueKind.EnableNeckMovement),
            ],
            [MotherBrainHeadSegment.ChargingRainbowBeam] =
            [
                Cue(MotherBrainHeadCueKind.PrepareRainbowBeamCharge),
                Show(EnemyFrameId.MotherBrainHeadEyeGlaring, 5),
                Show(EnemyFrameId.MotherBrainHeadEyeOpen, 5),
                Show(EnemyFrameId.MotherBrainHeadEyeShut, 3),
            ],
            [MotherBrainHeadSegment.ChargingRainbowBeamLoop] =
            [
                Cue(MotherBrainHeadCueKind.SpawnRainbowBeamChargeParticle),
                Show(EnemyFrameId.MotherBrainHeadEyeShut, 31),
            ],
        });

    /// <summary>
    /// Resting entries play a timed segment and then sit on its held segment. Looping entries
    /// alternate a neutral segment with its hold, and the Hold keys start the same pair from the
    /// other end. LeadingInto entries play their lead once and then loop the cycle, so bombs,
    /// volleys and the laser return to a neutral cycle. The laser always returns to the phase 2
    /// cycle.
    /// </summary>
    internal static Dictionary<MotherBrainHeadSegment, Animation<MotherBrainHeadSegment>> HeadStartingAt { get; }
        = new()
        {
            [MotherBrainHeadSegment.StretchingPhase2] =
                Resting(MotherBrainHeadSegment.StretchingPhase2, MotherBrainHeadSegment.StretchingPhase2Held),
            [MotherBrainHeadSegment.StretchingPhase3] =
                Resting(MotherBrainHeadSegment.StretchingPhase3, MotherBrainHeadSegment.StretchingPhase3Held),
            [MotherBrainHeadSegment.HyperBeamRecoil] =
                Resting(MotherBrainHeadSegment.HyperBeamRecoil, MotherBrainHeadSegment.HyperBeamRecoilHeld),
            [MotherBrainHeadSegment.WholeHeadMouthClosed] = Resting(MotherBrainHeadSegment.WholeHeadMouthClosed),
            [MotherBrainHeadSegment.Decapitated] =
                Resting(MotherBrainHeadSegment.Decapitated, MotherBrainHeadSegment.DecapitatedHeld),
            [MotherBrainHeadSegment.DyingDrool] = Animation<MotherBrainHeadSegment>.LeadingInto([
                HeadSegments.Whole(MotherBrainHeadSegment.DyingDrool), DroolBursts,
            ], [HeadSegments.Whole(MotherBrainHeadSegment.DyingDroolLoop)]),
            [MotherBrainHeadSegment.DyingDroolBurst] = Animation<MotherBrainHeadSegment>.LeadingInto([
                DroolBursts,
            ], [HeadSegments.Whole(MotherBrainHeadSegment.DyingDroolLoop)]),
            [MotherBrainHeadSegment.FiringRainbowBeam] = Resting(MotherBrainHeadSegment.FiringRainbowBeam),
            [MotherBrainHeadSegment.NeutralPhase2] = Looping(MotherBrainHeadSegment.NeutralPhase2,
                MotherBrainHeadSegment.NeutralPhase2Hold),
            [MotherBrainHeadSegment.NeutralPhase2Hold] = Looping(MotherBrainHeadSegment.NeutralPhase2Hold,
                MotherBrainHeadSegment.NeutralPhase2),
            [MotherBrainHeadSegment.NeutralPhase3] =
                Looping(MotherBrainHeadSegment.NeutralPhase3, MotherBrainHeadSegment.NeutralPhase3Hold),
            [MotherBrainHeadSegment.NeutralPhase3Hold] = Looping(MotherBrainHeadSegment.NeutralPhase3Hold,
                MotherBrainHeadSegment.NeutralPhase3),
            [MotherBrainHeadSegment.Corpse] = Resting(MotherBrainHeadSegment.Corpse,
                MotherBrainHeadSegment.CorpseHeld),
            [MotherBrainHeadSegment.FourOnionRingsPhase2] = OnionRingVolley(
                [MotherBrainHeadSegment.FourOnionRingsPhase2], MotherBrainHeadSegment.OnionRingShotPhase2,
                RingsOfFour, MotherBrainHeadSegment.OnionRingVolleyEndPhase2,
                MotherBrainHeadSegment.NeutralPhase2, MotherBrainHeadSegment.NeutralPhase2Hold),
            [MotherBrainHeadSegment.TwoOnionRingsPhase2] = OnionRingVolley(
                [MotherBrainHeadSegment.TwoOnionRingsPhase2], MotherBrainHeadSegment.OnionRingShotPhase2,
                RingsOfTwo, MotherBrainHeadSegment.OnionRingVolleyEndPhase2,
                MotherBrainHeadSegment.NeutralPhase2, MotherBrainHeadSegment.NeutralPhase2Hold),
            [MotherBrainHeadSegment.AttackingBabyMetroid] = OnionRingVolley(
                [
                    MotherBrainHeadSegment.AttackingBabyMetroid,
                    MotherBrainHeadSegment.FourOnionRingsPhase3,
                ], MotherBrainHeadSegment.OnionRingShotPhase3,
                RingsOfFour, MotherBrainHeadSegment.OnionRingVolleyEndPhase3,
                MotherBrainHeadSegment.NeutralPhase3, MotherBrainHeadSegment.NeutralPhase3Hold),
            [MotherBrainHeadSegment.AttackingSamusFourOnionRingsPhase3] = OnionRingVolley(
                [
                    MotherBrainHeadSegment.AttackingSamusFourOnionRingsPhase3,
                    MotherBrainHeadSegment.FourOnionRingsPhase3,
                ], MotherBrainHeadSegment.OnionRingShotPhase3,
                RingsOfFour, MotherBrainHeadSegment.OnionRingVolleyEndPhase3,
                MotherBrainHeadSegment.NeutralPhase3, MotherBrainHeadSegment.NeutralPhase3Hold),
            [MotherBrainHeadSegment.BombPhase2] = LeadingInto([MotherBrainHeadSegment.BombPhase2],
                MotherBrainHeadSegment.NeutralPhase2, MotherBrainHeadSegment.NeutralPhase2Hold),
            [MotherBrainHeadSegment.BombPhase3] = LeadingInto([MotherBrainHeadSegment.BombPhase3],
                MotherBrainHeadSegment.NeutralPhase3, MotherBrainHeadSegment.NeutralPhase3Hold),
            [MotherBrainHeadSegment.Laser] =
                LeadingInto([MotherBrainHeadSegment.Laser],
                    MotherBrainHeadSegment.NeutralPhase2, MotherBrainHeadSegment.NeutralPhase2Hold),
            [MotherBrainHeadSegment.ChargingRainbowBeam] =
                LeadingInto([MotherBrainHeadSegment.ChargingRainbowBeam],
                    MotherBrainHeadSegment.ChargingRainbowBeamLoop),
        };

    /// <summary>
    /// A direct Dictionary index. Segments used only as later phases, such as StretchingPhase2Held
    /// or OnionRingShotPhase3, have no key and throw KeyNotFoundException.
    /// </summary>
    internal static Animation<MotherBrainHeadSegment> HeadStartingWith(
        MotherBrainHeadSegment segment)
        => HeadStartingAt[segment];

    /// <summary>
    /// Built on each read. The DyingDrool entry plays the shake-and-roar intro (5 + 5) before these
    /// bursts, while the DyingDroolBurst entry starts at them directly. Both then loop
    /// DyingDroolLoop, which ends each 3-update pass with MaybeDroolAgain.
    /// </summary>
    private static AnimationPhase<MotherBrainHeadSegment> DroolBursts
        => HeadSegments.Repeated(MotherBrainHeadSegment.DyingDroolBurst, DroolsPerBurst);

    /// <summary>
    /// Opening segments in order, then the shot segment repeated, then the end segment, followed by
    /// the looped cycle. Phase 3 passes two opening segments: a cue-only segment that sets the aim
    /// and disables the neck, then FourOnionRingsPhase3.
    /// </summary>
    private static Animation<MotherBrainHeadSegment> OnionRingVolley(
        MotherBrainHeadSegment[] opening, MotherBrainHeadSegment ringShot, int rings,
        MotherBrainHeadSegment end, params MotherBrainHeadSegment[] cycle)
    {
        List<AnimationPhase<MotherBrainHeadSegment>> lead = new(opening.Select(HeadSegments.Whole));
        // The opening already spawned one ring, so RingsOfFour asks for 3 shot repeats and the
        // ring count totals 1 + 3 = 4.
        lead.Add(HeadSegments.Repeated(ringShot, rings - 1));
        // The end segment re-enables neck movement, which the opening side disabled.
        lead.Add(HeadSegments.Whole(end));
        return Animation<MotherBrainHeadSegment>.LeadingInto([.. lead], [.. cycle.Select(HeadSegments.Whole)]);
    }

    /// <summary>
    /// Optional leading beats, then Open 5 and Wide 5, the cry beat, and Widest 9, followed by the
    /// ring beats and the onion-ring sound. The first ring therefore comes after 19 updates. Phase
    /// 2 fills the cry slot with the AttackCry sound and phase 3 with the
    /// QueueBabyMetroidAttackSound cue.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, MotherBrainHeadCue>[] OnionRingVolleyOpening(
        HeadMouth head, AnimationBeat<EnemyFrameId, MotherBrainHeadCue>[] beforeOpening,
        AnimationBeat<EnemyFrameId, MotherBrainHeadCue> cry,
        AnimationBeat<EnemyFrameId, MotherBrainHeadCue>[] ring)
    {
        // The list starts as a copy of beforeOpening. Phase 3 passes an empty array, so its
        // opening starts directly at the open frame.
        List<AnimationBeat<EnemyFrameId, MotherBrainHeadCue>> beats = new(beforeOpening);
        beats.Add(Show(head.Open, 5));
        beats.Add(Show(head.Wide, 5));
        beats.Add(cry);
        beats.Add(Show(head.Widest, 9));
        beats.AddRange(ring);
        beats.Add(HeadCue(MotherBrainHeadCue.Sound(MotherBrainSoundDefinitions.OnionRings)));
        return [.. beats];
    }

    /// <summary>
    /// Each further ring gets 4 updates of the widest frame and then its ring beats, so consecutive
    /// ring cues are one 4-update frame apart.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, MotherBrainHeadCue>[] OnionRingShot(
        HeadMouth head, AnimationBeat<EnemyFrameId, MotherBrainHeadCue>[] ring) =>
    [
        Show(head.Widest, 4), .. ring
    ];

    /// <summary>
    /// The mouth closes from widest to wide to open over 17 + 5 + 17 = 39 updates before the neck
    /// cue.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, MotherBrainHeadCue>[] OnionRingVolleyEnd(HeadMouth head) =>
    [
        Show(head.Widest, 17),
        Show(head.Wide, 5),
        Show(head.Open, 17),
        Cue(MotherBrainHeadCueKind.EnableNeckMovement),
    ];

    /// <summary>
    /// Shared by the four- and two-ring phase 2 volleys. It is built on each read, so the two table
    /// entries hold separate arrays.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, MotherBrainHeadCue>[]
        Phase2VolleyOpening => OnionRingVolleyOpening(WholeHead,
        [Cue(MotherBrainHeadCueKind.DisableNeckMovement)],
        HeadCue(MotherBrainHeadCue.Sound(MotherBrainSoundDefinitions.AttackCry)),
        RingAimedAtSamus);

    /// <summary>
    /// Issues the aim cue before every spawn, so each phase 2 ring is aimed individually rather
    /// than once per volley.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, MotherBrainHeadCue>[] RingAimedAtSamus =>
    [
        Cue(MotherBrainHeadCueKind.AimOnionRingsAtSamus),
        Cue(MotherBrainHeadCueKind.SpawnOnionRing),
    ];

    /// <summary>
    /// Spawns without aiming. Phase 3 relies on the aim cue from the cue-only segment that leads
    /// its volley.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, MotherBrainHeadCue>[] RingAimedBefore =>
    [
        Cue(MotherBrainHeadCueKind.SpawnOnionRing),
    ];

    /// <summary>
    /// A shake cue, then the mouth opens over 3 + 3 + 3, holds widest for 17 + 17 + 33 and ends
    /// wide for 5, 81 in total. Four SpawnDrool cues are spread through it, and the breath and roar
    /// come together before the widest frames.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, MotherBrainHeadCue>[] Stretching(HeadMouth head) =>
    [
        Cue(MotherBrainHeadCueKind.ShakeBrain),
        Show(head.Open, 3),
        Show(head.Wide, 3),
        Cue(MotherBrainHeadCueKind.SpawnDrool),
        Show(head.Wide, 3),
        Cue(MotherBrainHeadCueKind.SpawnBigPurpleBreath),
        HeadCue(MotherBrainHeadCue.Sound(MotherBrainSoundDefinitions.Roar)),
        Cue(MotherBrainHeadCueKind.SpawnDrool),
        Show(head.Widest, 17),
        Cue(MotherBrainHeadCueKind.SpawnDrool),
        Show(head.Widest, 17),
        Cue(MotherBrainHeadCueKind.SpawnDrool),
        Show(head.Widest, 33),
        Show(head.Wide, 5),
    ];

    /// <summary>
    /// A 34-update mouth cycle (5 + 5 + 9 + 5 + 5 + 5) that ends on the opening frame. It
    /// alternates with its Hold segment, which carries the MaybeHold cue.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, MotherBrainHeadCue>[] Neutral(HeadMouth head) =>
    [
        Show(head.Closed, 5),
        Show(head.Opening, 5),
        Show(head.Open, 9),
        Show(head.Opening, 5),
        Show(head.Closed, 5),
        Show(head.Opening, 5),
    ];

    /// <summary>
    /// Opens like Neutral (19), disables the neck, then goes open, wide and widest (5 + 5 + 9)
    /// around the attack cry. The Bomb cue carries afterburns and is followed by the breath cue.
    /// The mouth closes over 33 + 5 + 17 and the neck is re-enabled, 93 updates in total. Phase 2
    /// passes 7 afterburns and phase 3 passes 1.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, MotherBrainHeadCue>[] Bomb(HeadMouth head, int afterburns) =>
    [
        Show(head.Closed, 5),
        Show(head.Opening, 5),
        Show(head.Open, 9),
        Cue(MotherBrainHeadCueKind.DisableNeckMovement),
        Show(head.Open, 5),
        Show(head.Wide, 5),
        HeadCue(MotherBrainHeadCue.Sound(MotherBrainSoundDefinitions.AttackCry)),
        Show(head.Widest, 9),
        HeadCue(MotherBrainHeadCue.Bomb(afterburns)),
        Cue(MotherBrainHeadCueKind.SpawnBigPurpleBreath),
        Show(head.Widest, 33),
        Show(head.Wide, 5),
        Show(head.Open, 17),
        Cue(MotherBrainHeadCueKind.EnableNeckMovement),
    ];

    /// <summary>
    /// Undamaged frames ordered by how far the mouth is open. Each read returns a new record.
    /// </summary>
    private static HeadMouth WholeHead => new(
        Closed: EnemyFrameId.MotherBrainHeadEyeShut,
        Opening: EnemyFrameId.MotherBrainHeadEyeOpen,
        Open: EnemyFrameId.MotherBrainHeadEyeGlaring,
        Wide: EnemyFrameId.MotherBrainHeadJawDropping,
        Widest: EnemyFrameId.MotherBrainHeadJawDropped);

    /// <summary>
    /// The dark counterpart of WholeHead, with the same five slots, used by every phase 3 segment
    /// built through the shared helpers.
    /// </summary>
    private static HeadMouth DamagedHead => new(
        Closed: EnemyFrameId.MotherBrainDarkHeadEyeShut,
        Opening: EnemyFrameId.MotherBrainDarkHeadEyeOpen,
        Open: EnemyFrameId.MotherBrainDarkHeadEyeGlaring,
        Wide: EnemyFrameId.MotherBrainDarkHeadJawDropping,
        Widest: EnemyFrameId.MotherBrainDarkHeadJawDropped);

    private static AnimationBeat<EnemyFrameId, MotherBrainHeadCue> Show(
        EnemyFrameId frame, int updates)
        => new AnimationBeat<EnemyFrameId, MotherBrainHeadCue>.Frame(frame, updates);

    /// <summary>
    /// A frame with no duration. It ends Resting animations and forms the single-frame segments.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, MotherBrainHeadCue> Held(EnemyFrameId frame)
        => new AnimationBeat<EnemyFrameId, MotherBrainHeadCue>.HeldFrame(frame);

    /// <summary>
    /// A shortcut for cues identified by kind alone. Sound and Bomb cues carry data, so they go
    /// through HeadCue.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, MotherBrainHeadCue> Cue(
        MotherBrainHeadCueKind kind)
        => HeadCue(MotherBrainHeadCue.Of(kind));

    private static AnimationBeat<EnemyFrameId, MotherBrainHeadCue> HeadCue(
        MotherBrainHeadCue cue)
        => new AnimationBeat<EnemyFrameId, MotherBrainHeadCue>.Event(cue);

    /// <summary>
    /// Loops the given segments in order with no lead, for example NeutralPhase2, then
    /// NeutralPhase2Hold, then back.
    /// </summary>
    private static Animation<MotherBrainHeadSegment> Looping(params MotherBrainHeadSegment[] cycle)
        => Animation<MotherBrainHeadSegment>.Looping([.. cycle.Select(HeadSegments.Whole)]);

    /// <summary>
    /// Plays each lead segment once, then loops the cycle. With a single cycle segment such as
    /// ChargingRainbowBeamLoop, that segment repeats alone: one particle cue and 31 updates per
    /// pass.
    /// </summary>
    private static Animation<MotherBrainHeadSegment> LeadingInto(
        MotherBrainHeadSegment[] lead, params MotherBrainHeadSegment[] cycle)
        => Animation<MotherBrainHeadSegment>.LeadingInto(
            [.. lead.Select(HeadSegments.Whole)], [.. cycle.Select(HeadSegments.Whole)]);

    /// <summary>
    /// Plays the segments once in order and holds at the end. Given only a held segment, as for
    /// WholeHeadMouthClosed, it simply shows that frame.
    /// </summary>
    private static Animation<MotherBrainHeadSegment> Resting(params MotherBrainHeadSegment[] segments)
        => new([.. segments.Select(HeadSegments.Whole)], AnimationEnd.Holds);

    /// <summary>
    /// Five mouth states from closed to widest, letting one beat template serve both head looks.
    /// </summary>
    private sealed record HeadMouth(
        EnemyFrameId Closed,
        EnemyFrameId Opening,
        EnemyFrameId Open,
        EnemyFrameId Wide,
        EnemyFrameId Widest);
}
