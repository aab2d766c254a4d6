/*
 * Builds all of Crocomire's body animations as static data. Small helpers wrap frame ids,
 * durations and cues into AnimationBeat values. The Segments table maps each CrocomireBodySegment
 * to an array of those beats, and the StartingAt table chains segments into an Animation for each
 * CrocomireBodyAnimation. Callers reach an animation through StartingWith, which only looks it up.
 * Cue, dust and step beats sit between the Show beats, so their order among the frames is part of
 * the data.
 */
namespace SuperMetroid.Core.Bosses.Crocomire;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

internal static partial class CrocomireBodyAnimations {
    /// <summary>
    /// Repeat count for the Gaping segment inside Roaring. Each Gaping pass shows the gaping frame
    /// with duration 2, so 13 passes give 13 × 2 = 26, before the 32 + 1 of RoarGapingHold.
    /// </summary>
    private const int RoarGapings = 13;
    /// <summary>
    /// Repeat count for Gaping in the NearSpikeWallCharge lead-in. It has the same value as
    /// RoarGapings but is a separate constant, so either can change without touching the other.
    /// </summary>
    private const int NearSpikeWallChargeGapings = 13;

    /// <summary>
    /// Wraps a frame in a HeldFrame beat, which takes no duration. Each segment built from it here
    /// has that beat as its only entry, and each such segment is used by an animation built with
    /// AnimationEnd.Holds.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, CrocomireBodyCue> Hold(EnemyFrameId frame)
    {
        return new AnimationBeat<EnemyFrameId, CrocomireBodyCue>.HeldFrame(frame);
    }

    /// <summary>
    /// Returns six Show beats that take the upright-arm mouth from nearly shut to fully open, each
    /// lasting the given duration. With updates = 2 the run totals 6 × 2 = 12. It ends on
    /// MouthOpen, so a caller can follow it with a longer MouthOpen beat, as AwaitingHit does with
    /// 16.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, CrocomireBodyCue>[] MouthOpening(int updates)
    {
        return [
            Show(EnemyFrameId.CrocomireBodyArmUprightMouthNearlyShut, updates),
            Show(EnemyFrameId.CrocomireBodyArmUprightMouthMostlyClosed, updates),
            Show(EnemyFrameId.CrocomireBodyArmUprightMouthHalfClosed, updates),
            Show(EnemyFrameId.CrocomireBodyArmUprightMouthClosing, updates),
            Show(EnemyFrameId.CrocomireBodyArmUprightMouthOpenLess, updates),
            Show(EnemyFrameId.CrocomireBodyArmUprightMouthOpen, updates),
        ];
    }

    /// <summary>
    /// Returns five beats that reverse MouthOpening, from OpenLess back to NearlyShut. It leaves
    /// out the open frame because each use in AwaitingHit follows a beat already showing MouthOpen.
    /// It also leaves out the shut frame, which the caller adds with its own duration. In
    /// AwaitingHit the durations sum to 34 + 12 + 16 + 5 + 16 + 6 + 5 + 1 + 6 = 101.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, CrocomireBodyCue>[] MouthClosing(int updates)
    {
        return [
            Show(EnemyFrameId.CrocomireBodyArmUprightMouthOpenLess, updates),
            Show(EnemyFrameId.CrocomireBodyArmUprightMouthClosing, updates),
            Show(EnemyFrameId.CrocomireBodyArmUprightMouthHalfClosed, updates),
            Show(EnemyFrameId.CrocomireBodyArmUprightMouthMostlyClosed, updates),
            Show(EnemyFrameId.CrocomireBodyArmUprightMouthNearlyShut, updates),
        ];
    }

    /// <summary>
    /// Wraps one frame and its duration in a Frame beat. Every timed pose in the tables goes
    /// through here, so each duration is the int passed at the call site.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, CrocomireBodyCue> Show(EnemyFrameId frame, int duration)
    {
        return new AnimationBeat<EnemyFrameId, CrocomireBodyCue>.Frame(frame, duration);
    }

    /// <summary>
    /// Builds an Event beat that carries a CrocomireBodyCue.Signal of the given kind. Mark below
    /// wraps the same Signal in a Marker beat instead, so the two differ only in beat kind.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, CrocomireBodyCue> Cue(CrocomireBodyCueKind kind)
    {
        return new AnimationBeat<EnemyFrameId, CrocomireBodyCue>.Event(new CrocomireBodyCue.Signal(kind));
    }

    /// <summary>
    /// Wraps a Signal in a Marker beat rather than an Event. It is used once, for
    /// SkeletonCollapsed, just before the last frame of SkeletonFallsApart.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, CrocomireBodyCue> Mark(CrocomireBodyCueKind kind)
    {
        return new AnimationBeat<EnemyFrameId, CrocomireBodyCue>.Marker(new CrocomireBodyCue.Signal(kind));
    }

    /// <summary>
    /// Builds an Event carrying a CrocomireBodyCue.Dust with a signed offset. The tables pass
    /// values from -32 to 64, and ClawSwing takes two of them per swing.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, CrocomireBodyCue> Dust(int offset)
    {
        return new AnimationBeat<EnemyFrameId, CrocomireBodyCue>.Event(new CrocomireBodyCue.Dust(offset));
    }

    /// <summary>
    /// Returns eight beats for one claw swing: Dust at startDust, two frames, Dust at reachDust,
    /// three more frames, then BigExplosionSound. Every frame lasts 5, so one swing sums to 25. The
    /// ClawSwing segment chains three swings with offsets (16, 0), (-32, -16) and (0, 40) and then
    /// adds Dust(-16). That gives 3 × 8 + 1 = 25 beats and a frame total of 75.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, CrocomireBodyCue>[] ClawSwing(int startDust, int reachDust)
    {
        // BigExplosionSound is the last beat of each swing, so in the three-swing segment it fires
        // after every swing, and the trailing Dust(-16) comes only after the third.
        return [
            Dust(startDust),
            Show(EnemyFrameId.CrocomireBodySwingingArmBent, 5),
            Show(EnemyFrameId.CrocomireBodySwingingArmRaised, 5),
            Dust(reachDust),
            Show(EnemyFrameId.CrocomireBodySwingingArmOutstretched, 5),
            Show(EnemyFrameId.CrocomireBodySwingingArmLowering, 5),
            Show(EnemyFrameId.CrocomireBodySwingingArmReturning, 5),
            Cue(CrocomireBodyCueKind.BigExplosionSound),
        ];
    }

    /// <summary>
    /// Returns beats for walking away with the far foot forward: five frames of 8 (40 in all), each
    /// followed by a step. The first and fourth steps use raisingDust and the others use plain.
    /// ShakeScreen comes just before the last step, and FightAi closes the run. SteppingBack and
    /// BackOffFromSpikeWall share this shape and differ only in the two CrocomireStep values
    /// passed.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, CrocomireBodyCue>[] Retreat(
        CrocomireStep plain, CrocomireStep raisingDust)
    {
        return [
            Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUpright, 8),
            Step(raisingDust),
            Show(EnemyFrameId.CrocomireBodyFarFootForwardArmLifting, 8),
            Step(plain),
            Show(EnemyFrameId.CrocomireBodyFarFootForwardArmSweeping, 8),
            Step(plain),
            Show(EnemyFrameId.CrocomireBodyFarFootForwardArmReaching, 8),
            Step(raisingDust),
            Show(EnemyFrameId.CrocomireBodyFarFootForwardArmSquare, 8),
            Cue(CrocomireBodyCueKind.ShakeScreen),
            Step(plain),
            Cue(CrocomireBodyCueKind.FightAi),
        ];
    }

    /// <summary>
    /// Joins a near-foot stride and a far-foot stride from ChargeStride into one 26-beat array,
    /// with plainStep between them and FightAi at the end. plainStep fills every step slot that
    /// raises no dust. PowerBombReactionCharge passes Step(Advance), so those slots move the body.
    /// NearSpikeWallChargeSteps passes the StepTowardSpikeWall cue, so those slots are signals.
    /// updates sets every pose's duration: 4 gives 12 × 4 = 48 in total, and 3 gives 36.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, CrocomireBodyCue>[] ChargeWalk(
        int updates, AnimationBeat<EnemyFrameId, CrocomireBodyCue> plainStep)
    {
        // Near-foot poses in the order ChargeStride shows them, bent first and upright last.
        // ChargeStride reads poses[0] through poses[5], so each list must hold at least six
        // frames.
        AnimationBeat<EnemyFrameId, CrocomireBodyCue>[] nearStride = ChargeStride(
            [
                EnemyFrameId.CrocomireBodyNearFootForwardArmBent,
                EnemyFrameId.CrocomireBodyNearFootForwardArmSquare,
                EnemyFrameId.CrocomireBodyNearFootForwardArmReaching,
                EnemyFrameId.CrocomireBodyNearFootForwardArmSweeping,
                EnemyFrameId.CrocomireBodyNearFootForwardArmLifting,
                EnemyFrameId.CrocomireBodyNearFootForwardArmUpright,
            ],
            updates,
            plainStep);
        // The beat between the two strides is the same plainStep value. In the spike-wall charge
        // it is therefore another StepTowardSpikeWall cue, not an Advance step.
        AnimationBeat<EnemyFrameId, CrocomireBodyCue> bodyLunge = plainStep;
        // Far-foot poses in the same arm order as the near stride.
        AnimationBeat<EnemyFrameId, CrocomireBodyCue>[] farStride = ChargeStride(
            [
                EnemyFrameId.CrocomireBodyFarFootForwardArmBent,
                EnemyFrameId.CrocomireBodyFarFootForwardArmSquare,
                EnemyFrameId.CrocomireBodyFarFootForwardArmReaching,
                EnemyFrameId.CrocomireBodyFarFootForwardArmSweeping,
                EnemyFrameId.CrocomireBodyFarFootForwardArmLifting,
                EnemyFrameId.CrocomireBodyFarFootForwardArmUpright,
            ],
            updates,
            plainStep);
        // The length is the two 12-beat strides plus two single beats, bodyLunge and the closing
        // FightAi: 2 + 12 + 12 = 26. The array is not resized, so any extra single beat written
        // below needs the 2 raised to match.
        var beats = new AnimationBeat<EnemyFrameId, CrocomireBodyCue>[2 + nearStride.Length + farStride.Length];
        int index = 0;
        // Copies the near stride into slots 0 to 11, after which index moves to 12 for bodyLunge.
        nearStride.CopyTo(beats.AsSpan(index));
        index += nearStride.Length;
        beats[index] = bodyLunge;
        index++;
        // The far stride fills slots 13 to 24, leaving slot 25, the last one, for FightAi.
        farStride.CopyTo(beats.AsSpan(index));
        index += farStride.Length;
        beats[index] = Cue(CrocomireBodyCueKind.FightAi);
        return beats;
    }

    /// <summary>
    /// Returns twelve beats for one stride. Each of the six poses is shown for updates, and a step
    /// beat follows each of the first five. The first and fourth steps always raise dust through
    /// AdvanceRaisingDust, and the other three are plainStep. The sixth pose has no step after it,
    /// so whatever the caller places next follows directly.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, CrocomireBodyCue>[] ChargeStride(
        EnemyFrameId[] poses, int updates, AnimationBeat<EnemyFrameId, CrocomireBodyCue> plainStep)
    {
        // ShakeScreen sits between the first pose and its dust-raising step, so each stride, near
        // and far, shakes the screen once.
        return [
            Show(poses[0], updates),
            Cue(CrocomireBodyCueKind.ShakeScreen),
            Step(CrocomireStepDefinitions.AdvanceRaisingDust),
            Show(poses[1], updates),
            plainStep,
            Show(poses[2], updates),
            plainStep,
            Show(poses[3], updates),
            Step(CrocomireStepDefinitions.AdvanceRaisingDust),
            Show(poses[4], updates),
            plainStep,
            Show(poses[5], updates),
        ];
    }

    /// <summary>
    /// Wraps a CrocomireStep in an Event beat through CrocomireBodyCue.Step, so movement travels in
    /// the same beat stream as frames and signals.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, CrocomireBodyCue> Step(CrocomireStep step)
    {
        return new AnimationBeat<EnemyFrameId, CrocomireBodyCue>.Event(new CrocomireBodyCue.Step(step));
    }

    /// <summary>
    /// Returns the animation registered for the key by indexing StartingAt. A
    /// CrocomireBodyAnimation with no entry throws KeyNotFoundException instead of yielding a
    /// default.
    /// </summary>
    internal static Animation<CrocomireBodySegment> StartingWith(CrocomireBodyAnimation animation)
    {
        return StartingAt[animation];
    }

    /// <summary>
    /// Every segment key used in Roaring and StartingAt maps to its beat array here, and those
    /// tables reach beats only through this table. With the indexer-style initializer, a repeated
    /// key would replace the earlier entry without error. Several segments reuse the same frames
    /// with different timing. RoarOpenMouth holds MouthShut for 48 before the cry, while
    /// ProjectileAttackOpenMouth and NearSpikeWallChargeOpenMouth hold it for 5.
    /// StepForwardAfterDelay is a single frame of 180, and StepBack a single frame of 2.
    /// </summary>
    internal static AnimationSegments<CrocomireBodySegment, EnemyFrameId, CrocomireBodyCue> Segments { get; } = new(
        new Dictionary<CrocomireBodySegment, AnimationBeat<EnemyFrameId, CrocomireBodyCue>[]>
        {
            [CrocomireBodySegment.IdleSway] =
            [
                Show(EnemyFrameId.CrocomireBodyArmUprightMouthOpen, 1),
                Cue(CrocomireBodyCueKind.FightAi),
            ],
            [CrocomireBodySegment.ClawSwing] =
            [
                .. ClawSwing(16, 0),
                .. ClawSwing(-32, -16),
                .. ClawSwing(0, 40),
                Dust(-16),
            ],
            [CrocomireBodySegment.ProjectileAttackOpenMouth] =
            [
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthShut, 5),
                Cue(CrocomireBodyCueKind.Cry),
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthParted, 5),
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthGaping, 5),
            ],
            [CrocomireBodySegment.ProjectileAttackSpitting] =
            [
                Cue(CrocomireBodyCueKind.FightAi),
                Show(EnemyFrameId.CrocomireBodyLungingArmBent, 8),
                Show(EnemyFrameId.CrocomireBodyLungingArmRaised, 7),
                Show(EnemyFrameId.CrocomireBodyLungingArmOutstretched, 7),
                Show(EnemyFrameId.CrocomireBodyLungingArmLowering, 7),
                Show(EnemyFrameId.CrocomireBodyLungingArmReturning, 7),
            ],
            [CrocomireBodySegment.StepForwardAfterDelay] =
            [
                Show(EnemyFrameId.CrocomireBodyNearFootForwardArmBentMouthShut, 180),
            ],
            [CrocomireBodySegment.StepForward] =
            [
                Cue(CrocomireBodyCueKind.MaybeStartProjectileAttack),
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthShut, 5),
                Cue(CrocomireBodyCueKind.FightAi),
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthParted, 5),
                Cue(CrocomireBodyCueKind.Cry),
                Cue(CrocomireBodyCueKind.FightAi),
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthGaping, 5),
                Cue(CrocomireBodyCueKind.FightAi),
                Show(EnemyFrameId.CrocomireBodyNearFootForwardArmSweepingMouthGaping, 16),
                Step(CrocomireStepDefinitions.AdvanceRaisingDust),
                Cue(CrocomireBodyCueKind.FightAi),
                Show(EnemyFrameId.CrocomireBodyNearFootForwardArmLiftingMouthGaping, 4),
                Step(CrocomireStepDefinitions.Advance),
                Cue(CrocomireBodyCueKind.FightAi),
                Show(EnemyFrameId.CrocomireBodyNearFootForwardArmUprightMouthGaping, 4),
                Step(CrocomireStepDefinitions.Advance),
                Cue(CrocomireBodyCueKind.FightAi),
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmBentMouthGaping, 4),
                Cue(CrocomireBodyCueKind.ShakeScreen),
                Step(CrocomireStepDefinitions.AdvanceRaisingDust),
                Cue(CrocomireBodyCueKind.FightAi),
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmSquareMouthGaping, 4),
                Step(CrocomireStepDefinitions.Advance),
                Cue(CrocomireBodyCueKind.FightAi),
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmReachingMouthGaping, 4),
                Step(CrocomireStepDefinitions.Advance),
                Cue(CrocomireBodyCueKind.FightAi),
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmSweepingMouthGaping, 4),
                Step(CrocomireStepDefinitions.AdvanceRaisingDust),
                Cue(CrocomireBodyCueKind.FightAi),
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmLiftingMouthParted, 4),
                Step(CrocomireStepDefinitions.Advance),
                Cue(CrocomireBodyCueKind.FightAi),
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthShutting, 4),
                Cue(CrocomireBodyCueKind.FightAi),
            ],
            [CrocomireBodySegment.StepBack] =
            [
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthParted, 2),
            ],
            [CrocomireBodySegment.SteppingBack] =
                Retreat(CrocomireStepDefinitions.StepBack, CrocomireStepDefinitions.StepBackRaisingDust),
            [CrocomireBodySegment.AwaitingHit] =
            [
                Show(EnemyFrameId.CrocomireBodyArmUprightMouthShut, 34),
                .. MouthOpening(2),
                Show(EnemyFrameId.CrocomireBodyArmUprightMouthOpen, 16),
                .. MouthClosing(1),
                Show(EnemyFrameId.CrocomireBodyArmUprightMouthShut, 16),
                .. MouthOpening(1),
                .. MouthClosing(1),
                Show(EnemyFrameId.CrocomireBodyArmUprightMouthShut, 1),
                .. MouthOpening(1),
                Cue(CrocomireBodyCueKind.FightAi),
            ],
            [CrocomireBodySegment.ClawSwingFightCue] =
            [
                Cue(CrocomireBodyCueKind.FightAi),
            ],
            [CrocomireBodySegment.RoarOpenMouth] =
            [
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthShut, 48),
                Cue(CrocomireBodyCueKind.Cry),
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthParted, 5),
            ],
            [CrocomireBodySegment.Gaping] =
            [
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthGaping, 2),
                Cue(CrocomireBodyCueKind.FightAi),
            ],
            [CrocomireBodySegment.RoarGapingHold] =
            [
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthGaping, 32),
                Cue(CrocomireBodyCueKind.FightAi),
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthGaping, 1),
                Cue(CrocomireBodyCueKind.FightAi),
            ],
            [CrocomireBodySegment.RoarCloseMouth] =
            [
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthGaping, 32),
                Cue(CrocomireBodyCueKind.FightAi),
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthParted, 5),
                Cue(CrocomireBodyCueKind.FightAi),
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthParted, 8),
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthShut, 2),
            ],
            [CrocomireBodySegment.RoarCloseMouthLoop] =
            [
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthShut, 1),
                Cue(CrocomireBodyCueKind.FightAi),
            ],
            [CrocomireBodySegment.PowerBombReactionMouthFullyOpen] =
            [
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthParted, 2),
            ],
            [CrocomireBodySegment.PowerBombReactionMouthPartiallyOpen] =
            [
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthShut, 2),
            ],
            [CrocomireBodySegment.PowerBombReactionCharge] =
                ChargeWalk(4, Step(CrocomireStepDefinitions.Advance)),
            [CrocomireBodySegment.NearSpikeWallChargeOpenMouth] =
            [
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthShut, 5),
                Cue(CrocomireBodyCueKind.Cry),
                Cue(CrocomireBodyCueKind.FightAi),
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthParted, 5),
                Cue(CrocomireBodyCueKind.FightAi),
            ],
            [CrocomireBodySegment.NearSpikeWallChargeCloseMouth] =
            [
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthParted, 5),
                Cue(CrocomireBodyCueKind.FightAi),
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthParted, 8),
                Cue(CrocomireBodyCueKind.FightAi),
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthShut, 2),
                Cue(CrocomireBodyCueKind.FightAi),
            ],
            [CrocomireBodySegment.NearSpikeWallChargeSteps] =
                ChargeWalk(3, Cue(CrocomireBodyCueKind.StepTowardSpikeWall)),
            [CrocomireBodySegment.BackOffFromSpikeWall] =
                Retreat(CrocomireStepDefinitions.BackOff, CrocomireStepDefinitions.BackOffRaisingDust),
            [CrocomireBodySegment.MeltingFleshTopRow] = [Hold(EnemyFrameId.CrocomireBodyMeltingFleshTopRow)],
            [CrocomireBodySegment.MeltingFleshTopTwoRows] =
                [Hold(EnemyFrameId.CrocomireBodyMeltingFleshTopTwoRows)],
            [CrocomireBodySegment.MeltingFleshTopThreeRows] =
                [Hold(EnemyFrameId.CrocomireBodyMeltingFleshTopThreeRows)],
            [CrocomireBodySegment.MeltingFleshTopFourRows] =
                [Hold(EnemyFrameId.CrocomireBodyMeltingFleshTopFourRows)],
            [CrocomireBodySegment.MeltingBareSkullTopRow] =
                [Hold(EnemyFrameId.CrocomireBodyMeltingBareSkullTopRow)],
            [CrocomireBodySegment.MeltingBareSkullTopTwoRows] =
                [Hold(EnemyFrameId.CrocomireBodyMeltingBareSkullTopTwoRows)],
            [CrocomireBodySegment.MeltingBareSkullTopThreeRows] =
                [Hold(EnemyFrameId.CrocomireBodyMeltingBareSkullTopThreeRows)],
            [CrocomireBodySegment.MeltingBareSkullTopFourRows] =
                [Hold(EnemyFrameId.CrocomireBodyMeltingBareSkullTopFourRows)],
            [CrocomireBodySegment.BridgeCollapsed] =
            [
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthParted, 5),
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthShut, 5),
                Cue(CrocomireBodyCueKind.Cry),
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthParted, 5),
                Show(EnemyFrameId.CrocomireBodyFarFootForwardArmUprightMouthGaping, 5),
            ],
            [CrocomireBodySegment.SkeletonFalling] =
            [
                Show(EnemyFrameId.CrocomireBodySkeletonToppling, 10),
                Show(EnemyFrameId.CrocomireBodySkeletonLeaning, 10),
                Show(EnemyFrameId.CrocomireBodySkeletonTipping, 10),
            ],
            [CrocomireBodySegment.SkeletonFallsApart] =
            [
                Show(EnemyFrameId.CrocomireBodySkeletonArmHeldLevel, 10),
                Dust(-32),
                Show(EnemyFrameId.CrocomireBodySkeletonArmDropping, 5),
                Dust(0),
                Show(EnemyFrameId.CrocomireBodySkeletonArmDropping, 5),
                Dust(-16),
                Show(EnemyFrameId.CrocomireBodySkeletonArmLowered, 5),
                Dust(16),
                Show(EnemyFrameId.CrocomireBodySkeletonArmLowered, 5),
                Show(EnemyFrameId.CrocomireBodySkeletonArmPlanted, 10),
                Show(EnemyFrameId.CrocomireBodySkeletonBodySettling, 32),
                Show(EnemyFrameId.CrocomireBodySkeletonArmSplaying, 16),
                Cue(CrocomireBodyCueKind.SkeletonCollapseSound),
                Show(EnemyFrameId.CrocomireBodySkeletonArmFlat, 10),
                Show(EnemyFrameId.CrocomireBodySkeletonRibsSagging, 9),
                Show(EnemyFrameId.CrocomireBodySkeletonRibsSlumped, 9),
                Dust(0),
                Show(EnemyFrameId.CrocomireBodySkeletonArmFallenOff, 8),
                Dust(8),
                Show(EnemyFrameId.CrocomireBodySkeletonTailScattering, 8),
                Dust(16),
                Show(EnemyFrameId.CrocomireBodySkeletonSpineFallingApart, 7),
                Dust(24),
                Show(EnemyFrameId.CrocomireBodySkeletonRibsSplaying, 7),
                Dust(32),
                Show(EnemyFrameId.CrocomireBodySkeletonRibsFlattened, 6),
                Dust(40),
                Show(EnemyFrameId.CrocomireBodySkeletonBonesGathering, 6),
                Dust(48),
                Show(EnemyFrameId.CrocomireBodySkeletonBonesHuddled, 6),
                Dust(56),
                Show(EnemyFrameId.CrocomireBodySkeletonRibsBesideSkull, 5),
                Dust(64),
                Cue(CrocomireBodyCueKind.BigExplosionSound),
                Mark(CrocomireBodyCueKind.SkeletonCollapsed),
                Show(EnemyFrameId.CrocomireBodySkeletonLastBones, 5),
            ],
            [CrocomireBodySegment.SkeletonStable] =
                [Hold(EnemyFrameId.CrocomireBodySkeletonStable)],
            [CrocomireBodySegment.Dead] = [Hold(EnemyFrameId.CrocomireBodyDead)],
            [CrocomireBodySegment.SkeletonFlowingDownRiver] =
            [
                Show(EnemyFrameId.CrocomireBubblesForming, 4),
                Show(EnemyFrameId.CrocomireBubblesWelling, 4),
                Show(EnemyFrameId.CrocomireBubblesSpreading, 4),
                Show(EnemyFrameId.CrocomireBubblesBursting, 4),
                Show(EnemyFrameId.CrocomireBubblesSpraying, 4),
                Show(EnemyFrameId.CrocomireBubblesScattered, 4),
                Show(EnemyFrameId.CrocomireBubblesThinning, 4),
                Show(EnemyFrameId.CrocomireBubblesFading, 4),
                Show(EnemyFrameId.CrocomireBubblesVanishing, 4),
                Show(EnemyFrameId.CrocomireBubblesAdrift, 20),
            ],
        });

    /// <summary>
    /// Phases of the roar in order: open the mouth, Gaping repeated RoarGapings times, the gaping
    /// hold, the close, and the one-frame RoarCloseMouthLoop. It is passed to Looping for Roar and
    /// as LeadingInto's second list for StepBack, SteppingBack, AwaitingHit, MovingClaws and
    /// RoarCloseMouth. Static initializers in one file run in textual order, so this must stay
    /// after Segments; with Segments still null, type initialization would throw.
    /// </summary>
    private static AnimationPhase<CrocomireBodySegment>[] Roaring { get; } =
    [
        Segments.Whole(CrocomireBodySegment.RoarOpenMouth),
        Segments.Repeated(CrocomireBodySegment.Gaping, RoarGapings),
        Segments.Whole(CrocomireBodySegment.RoarGapingHold),
        Segments.Whole(CrocomireBodySegment.RoarCloseMouth),
        Segments.Whole(CrocomireBodySegment.RoarCloseMouthLoop),
    ];

    /// <summary>
    /// Each animation is built with Looping, with LeadingInto over two phase lists, or with the
    /// constructor and AnimationEnd.Holds. The first lists for StepBack, SteppingBack, AwaitingHit
    /// and MovingClaws are successive tails of one chain ending ClawSwing then ClawSwingFightCue,
    /// so a later entry just skips earlier phases. The three PowerBombReaction entries drop phases
    /// the same way before PowerBombReactionCharge. SkeletonFallsApart is the only Holds entry with
    /// two segments, ending on SkeletonStable.
    /// </summary>
    internal static Dictionary<CrocomireBodyAnimation, Animation<CrocomireBodySegment>> StartingAt { get; } = new()
    {
        [CrocomireBodyAnimation.IdleSway] = Animation<CrocomireBodySegment>.Looping([
            Segments.Whole(CrocomireBodySegment.IdleSway),
        ]),
        [CrocomireBodyAnimation.ProjectileAttack] = Animation<CrocomireBodySegment>.LeadingInto(
            [
                Segments.Whole(CrocomireBodySegment.ClawSwing),
                Segments.Whole(CrocomireBodySegment.ProjectileAttackOpenMouth),
            ],
            [
                Segments.Whole(CrocomireBodySegment.ProjectileAttackSpitting),
            ]),
        [CrocomireBodyAnimation.StepForwardAfterDelay] = Animation<CrocomireBodySegment>.LeadingInto(
            [
                Segments.Whole(CrocomireBodySegment.StepForwardAfterDelay),
            ],
            [
                Segments.Whole(CrocomireBodySegment.StepForward),
            ]),
        [CrocomireBodyAnimation.StepForward] = Animation<CrocomireBodySegment>.Looping([
            Segments.Whole(CrocomireBodySegment.StepForward),
        ]),
        [CrocomireBodyAnimation.StepBack] = Animation<CrocomireBodySegment>.LeadingInto(
            [
                Segments.Whole(CrocomireBodySegment.StepBack),
                Segments.Whole(CrocomireBodySegment.SteppingBack),
                Segments.Whole(CrocomireBodySegment.AwaitingHit),
                Segments.Whole(CrocomireBodySegment.ClawSwing),
                Segments.Whole(CrocomireBodySegment.ClawSwingFightCue),
            ],
            Roaring),
        [CrocomireBodyAnimation.SteppingBack] = Animation<CrocomireBodySegment>.LeadingInto(
            [
                Segments.Whole(CrocomireBodySegment.SteppingBack),
                Segments.Whole(CrocomireBodySegment.AwaitingHit),
                Segments.Whole(CrocomireBodySegment.ClawSwing),
                Segments.Whole(CrocomireBodySegment.ClawSwingFightCue),
            ],
            Roaring),
        [CrocomireBodyAnimation.AwaitingHit] = Animation<CrocomireBodySegment>.LeadingInto(
            [
                Segments.Whole(CrocomireBodySegment.AwaitingHit),
                Segments.Whole(CrocomireBodySegment.ClawSwing),
                Segments.Whole(CrocomireBodySegment.ClawSwingFightCue),
            ],
            Roaring),
        [CrocomireBodyAnimation.MovingClaws] = Animation<CrocomireBodySegment>.LeadingInto(
            [
                Segments.Whole(CrocomireBodySegment.ClawSwing),
                Segments.Whole(CrocomireBodySegment.ClawSwingFightCue),
            ],
            Roaring),
        [CrocomireBodyAnimation.Roar] = Animation<CrocomireBodySegment>.Looping(Roaring),
        [CrocomireBodyAnimation.RoarCloseMouth] = Animation<CrocomireBodySegment>.LeadingInto(
            [
                Segments.Whole(CrocomireBodySegment.RoarCloseMouth),
                Segments.Whole(CrocomireBodySegment.RoarCloseMouthLoop),
            ],
            Roaring),
        [CrocomireBodyAnimation.PowerBombReactionMouthFullyOpen] = Animation<CrocomireBodySegment>.LeadingInto(
            [
                Segments.Whole(CrocomireBodySegment.PowerBombReactionMouthFullyOpen),
                Segments.Whole(CrocomireBodySegment.PowerBombReactionMouthPartiallyOpen),
                Segments.Whole(CrocomireBodySegment.ClawSwing),
            ],
            [
                Segments.Whole(CrocomireBodySegment.PowerBombReactionCharge),
            ]),
        [CrocomireBodyAnimation.PowerBombReactionMouthPartiallyOpen] = Animation<CrocomireBodySegment>.LeadingInto(
            [
                Segments.Whole(CrocomireBodySegment.PowerBombReactionMouthPartiallyOpen),
                Segments.Whole(CrocomireBodySegment.ClawSwing),
            ],
            [
                Segments.Whole(CrocomireBodySegment.PowerBombReactionCharge),
            ]),
        [CrocomireBodyAnimation.PowerBombReactionMouthNotOpen] = Animation<CrocomireBodySegment>.LeadingInto(
            [
                Segments.Whole(CrocomireBodySegment.ClawSwing),
            ],
            [
                Segments.Whole(CrocomireBodySegment.PowerBombReactionCharge),
            ]),
        [CrocomireBodyAnimation.NearSpikeWallCharge] = Animation<CrocomireBodySegment>.LeadingInto(
            [
                Segments.Whole(CrocomireBodySegment.NearSpikeWallChargeOpenMouth),
                Segments.Repeated(CrocomireBodySegment.Gaping, NearSpikeWallChargeGapings),
                Segments.Whole(CrocomireBodySegment.NearSpikeWallChargeCloseMouth),
            ],
            [
                Segments.Whole(CrocomireBodySegment.NearSpikeWallChargeSteps),
            ]),
        [CrocomireBodyAnimation.BackOffFromSpikeWall] = Animation<CrocomireBodySegment>.Looping([
            Segments.Whole(CrocomireBodySegment.BackOffFromSpikeWall),
        ]),
        [CrocomireBodyAnimation.MeltingFleshTopRow] = new(
            [
                Segments.Whole(CrocomireBodySegment.MeltingFleshTopRow),
            ],
            AnimationEnd.Holds),
        [CrocomireBodyAnimation.MeltingFleshTopTwoRows] = new(
            [
                Segments.Whole(CrocomireBodySegment.MeltingFleshTopTwoRows),
            ],
            AnimationEnd.Holds),
        [CrocomireBodyAnimation.MeltingFleshTopThreeRows] = new(
            [
                Segments.Whole(CrocomireBodySegment.MeltingFleshTopThreeRows),
            ],
            AnimationEnd.Holds),
        [CrocomireBodyAnimation.MeltingFleshTopFourRows] = new(
            [
                Segments.Whole(CrocomireBodySegment.MeltingFleshTopFourRows),
            ],
            AnimationEnd.Holds),
        [CrocomireBodyAnimation.MeltingBareSkullTopRow] = new(
            [
                Segments.Whole(CrocomireBodySegment.MeltingBareSkullTopRow),
            ],
            AnimationEnd.Holds),
        [CrocomireBodyAnimation.MeltingBareSkullTopTwoRows] = new(
            [
                Segments.Whole(CrocomireBodySegment.MeltingBareSkullTopTwoRows),
            ],
            AnimationEnd.Holds),
        [CrocomireBodyAnimation.MeltingBareSkullTopThreeRows] = new(
            [
                Segments.Whole(CrocomireBodySegment.MeltingBareSkullTopThreeRows),
            ],
            AnimationEnd.Holds),
        [CrocomireBodyAnimation.MeltingBareSkullTopFourRows] = new(
            [
                Segments.Whole(CrocomireBodySegment.MeltingBareSkullTopFourRows),
            ],
            AnimationEnd.Holds),
        [CrocomireBodyAnimation.BridgeCollapsed] = new(
            [
                Segments.Whole(CrocomireBodySegment.BridgeCollapsed),
            ],
            AnimationEnd.Holds),
        [CrocomireBodyAnimation.SkeletonFalling] = new(
            [
                Segments.Whole(CrocomireBodySegment.SkeletonFalling),
            ],
            AnimationEnd.Holds),
        [CrocomireBodyAnimation.SkeletonFallsApart] = new(
            [
                Segments.Whole(CrocomireBodySegment.SkeletonFallsApart),
                Segments.Whole(CrocomireBodySegment.SkeletonStable),
            ],
            AnimationEnd.Holds),
        [CrocomireBodyAnimation.SkeletonStable] = new(
            [
                Segments.Whole(CrocomireBodySegment.SkeletonStable),
            ],
            AnimationEnd.Holds),
        [CrocomireBodyAnimation.Dead] = new(
            [
                Segments.Whole(CrocomireBodySegment.Dead),
            ],
            AnimationEnd.Holds),
        [CrocomireBodyAnimation.SkeletonFlowingDownRiver] = Animation<CrocomireBodySegment>.Looping([
            Segments.Whole(CrocomireBodySegment.SkeletonFlowingDownRiver),
        ]),
    };
}
