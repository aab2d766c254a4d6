/*
 * Builds the work robot's animation tables as static data. Segments maps each segment to a flat
 * array of beats: timed frames, held frames, and cue events for footsteps, move steps, laser
 * attempts and the laser cooldown countdown. Those arrays are assembled from small helpers that
 * expand one foot's pose sequence into strides, backward strides, shots and recoil. StartingAt
 * turns entry segments into animations: unpowered poses hold their single frame, and every other
 * entry plays whole segments into a walking-forwards segment and then hands a walking stride to
 * LeadingInto. StartingWith is the lookup into that table.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.WorkRobots;

[StateGraphCatalog]
internal static partial class WorkRobotAnimations
{
    /// <summary>
    /// These two values split PoseTryingLaser's pose around its TryLaser cue. Changing either one
    /// changes that pose's total length, so it will no longer match the 10-update frames beside it
    /// in WalkingStride.
    /// </summary>
    private const int BeforeLaserTryUpdates = 1;
    private const int AfterLaserTryUpdates = 9;

    /// <summary>
    /// Each segment's beats are listed in play order; Show frames carry a duration in updates, and
    /// cue beats carry none. Worked totals: FacingLeftWalkingStride is WalkingStride's 110 updates
    /// plus the 10-update downward PoseTryingLaser, giving 120, with three TryLaser cues. The
    /// straight and upward shot segments total 17 updates each, and the downward shot totals 7.
    /// This property must stay above StartingAt, because static field initializers run in textual
    /// order and StartingAt calls Segments.Whole.
    /// </summary>
    internal static AnimationSegments<WorkRobotSegment, EnemyFrameId, WorkRobotCue> Segments { get; } =
        new(new Dictionary<WorkRobotSegment, AnimationBeat<EnemyFrameId, WorkRobotCue>[]>
        {
            [WorkRobotSegment.NoPowerNeutral] =
            [
                Hold(EnemyFrameId.WorkRobotUnpoweredUpright)
            ],
            [WorkRobotSegment.NoPowerLeaningLeft] =
            [
                Hold(EnemyFrameId.WorkRobotUnpoweredTiltedLeft)
            ],
            [WorkRobotSegment.NoPowerLeaningRight] =
            [
                Hold(EnemyFrameId.WorkRobotUnpoweredTiltedRight)
            ],
            [WorkRobotSegment.StandingFacingLeft] =
            [
                Show(EnemyFrameId.WorkRobotWalkingLeftNearFootEasingUp, duration: 32)
            ],
            [WorkRobotSegment.FacingLeftWalkingForwards] =
            [
                Show(EnemyFrameId.WorkRobotWalkingLeftNearFootEasingUp, duration: 1)
            ],
            [WorkRobotSegment.FacingLeftWalkingStride] =
            [
                .. WalkingStride(
                    WorkRobotFoot.LeftNear,
                    WorkRobotFoot.LeftFar,
                    WorkRobotMoveStepDefinitions.LeftForwardWatchingLedges,
                    WorkRobotSegment.FacingLeftShotLaserLeft,
                    WorkRobotSegment.FacingLeftShotLaserUpLeft),
                .. PoseTryingLaser(
                    WorkRobotFoot.LeftNear.LeanBack,
                    WorkRobotLaser.Downward,
                    WorkRobotSegment.FacingLeftShotLaserDownLeft)
            ],
            [WorkRobotSegment.FacingLeftHitWallMovingForwards] =
            [
                Show(EnemyFrameId.WorkRobotWalkingLeftFarFootSettling, duration: 11),
                Footstep,
                Step(WorkRobotMoveStepDefinitions.LeftBackwardWatchingLedges),
                .. StrideBack(
                    WorkRobotFoot.LeftNear,
                    WorkRobotFoot.LeftFar,
                    10,
                    10,
                    WorkRobotMoveStepDefinitions.LeftBackwardWatchingLedges),
                .. SteppingOntoFoot(WorkRobotFoot.LeftFar, 10, WorkRobotMoveStepDefinitions.LeftBackwardWatchingLedges),
                .. StrideBack(
                    WorkRobotFoot.LeftNear,
                    WorkRobotFoot.LeftFar,
                    10,
                    10,
                    WorkRobotMoveStepDefinitions.LeftBackwardWatchingLedges)
            ],
            [WorkRobotSegment.FacingLeftShotSamusAhead] =
            [
                Show(EnemyFrameId.WorkRobotWalkingLeftFarFootSettling, duration: 5),
                Footstep,
                Step(WorkRobotMoveStepDefinitions.LeftBackward),
                .. StrideBack(WorkRobotFoot.LeftNear, WorkRobotFoot.LeftFar, 5, 5, WorkRobotMoveStepDefinitions.LeftBackward),
                .. SteppingOntoFoot(WorkRobotFoot.LeftFar, 5, WorkRobotMoveStepDefinitions.LeftBackward),
                .. StrideBack(WorkRobotFoot.LeftNear, WorkRobotFoot.LeftFar, 5, 5, WorkRobotMoveStepDefinitions.LeftBackward)
            ],
            [WorkRobotSegment.FacingLeftShotSamusBehind] =
            [
                Footstep,
                Step(WorkRobotMoveStepDefinitions.LeftForward),
                .. StrideForward(WorkRobotFoot.LeftNear, WorkRobotFoot.LeftFar, 5, WorkRobotMoveStepDefinitions.LeftForward),
                .. StrideForward(WorkRobotFoot.LeftNear, WorkRobotFoot.LeftFar, 5, WorkRobotMoveStepDefinitions.LeftForward)
            ],
            [WorkRobotSegment.FacingLeftShotLaserDownLeft] = DownwardShot(WorkRobotFoot.LeftNear, WorkRobotFoot.LeftFar),
            [WorkRobotSegment.FacingLeftShotLaserLeft] =
            [
                .. StraightShotPoses(WorkRobotFoot.LeftNear),
                .. SteppedOnto(WorkRobotFoot.LeftFar, 10, WorkRobotMoveStepDefinitions.LeftBackwardWatchingLedges)
            ],
            [WorkRobotSegment.FacingLeftShotLaserUpLeft] =
            [
                .. UpwardShotPoses(WorkRobotFoot.LeftNear),
                .. SteppedOnto(WorkRobotFoot.LeftFar, 4, WorkRobotMoveStepDefinitions.LeftBackwardWatchingLedges)
            ],
            [WorkRobotSegment.FacingLeftLaserShotRecoil] =
            [
                .. Recoil(
                    WorkRobotFoot.LeftNear,
                    WorkRobotFoot.LeftFar,
                    WorkRobotMoveStepDefinitions.LeftBackwardWatchingLedges),
                CountDownLaserCooldown
            ],
            [WorkRobotSegment.ApproachingFallRight] = ApproachingFall(WorkRobotFoot.RightNear),
            [WorkRobotSegment.FacingRightWalkingForwards] =
            [
                Show(EnemyFrameId.WorkRobotWalkingRightNearFootLeanBack, duration: 1)
            ],
            [WorkRobotSegment.FacingRightWalkingStride] =
            [
                .. PoseTryingLaser(
                    WorkRobotFoot.RightNear.LeanBack,
                    WorkRobotLaser.Downward,
                    WorkRobotSegment.FacingRightShotLaserDownRight),
                CountDownLaserCooldown,
                .. WalkingStride(
                    WorkRobotFoot.RightNear,
                    WorkRobotFoot.RightFar,
                    WorkRobotMoveStepDefinitions.RightForwardWatchingLedges,
                    WorkRobotSegment.FacingRightShotLaserRight,
                    WorkRobotSegment.FacingRightShotLaserUpRight)
            ],
            [WorkRobotSegment.FacingRightHitWallMovingForwards] =
            [
                Show(EnemyFrameId.WorkRobotWalkingRightFarFootSettling, duration: 11),
                Footstep,
                Step(WorkRobotMoveStepDefinitions.RightBackwardWatchingLedges),
                .. StrideBack(
                    WorkRobotFoot.RightNear,
                    WorkRobotFoot.RightFar,
                    10,
                    10,
                    WorkRobotMoveStepDefinitions.RightBackwardWatchingLedges),
                .. FootLanding(WorkRobotFoot.RightFar, 10, WorkRobotMoveStepDefinitions.RightBackwardWatchingLedges),
                .. StrideBack(
                    WorkRobotFoot.RightNear,
                    WorkRobotFoot.RightFar,
                    10,
                    10,
                    WorkRobotMoveStepDefinitions.RightBackwardWatchingLedges)
            ],
            [WorkRobotSegment.FacingRightShotSamusAhead] =
            [
                Show(EnemyFrameId.WorkRobotWalkingRightFarFootSettling, duration: 6),
                Footstep,
                Step(WorkRobotMoveStepDefinitions.RightBackward),
                .. StrideBack(WorkRobotFoot.RightNear, WorkRobotFoot.RightFar, 5, 5, WorkRobotMoveStepDefinitions.RightBackward),
                .. SteppingOntoFoot(WorkRobotFoot.RightFar, 5, WorkRobotMoveStepDefinitions.RightBackward),
                .. StrideBack(WorkRobotFoot.RightNear, WorkRobotFoot.RightFar, 5, 10, WorkRobotMoveStepDefinitions.RightBackward)
            ],
            [WorkRobotSegment.FacingRightShotSamusBehind] =
            [
                Step(WorkRobotMoveStepDefinitions.RightForward),
                Footstep,
                .. Swing(WorkRobotFoot.RightNear, 5),
                .. FootLanding(WorkRobotFoot.RightNear, 5, WorkRobotMoveStepDefinitions.RightForward),
                Footstep,
                .. Swing(WorkRobotFoot.RightFar, 5),
                .. SteppingOntoFoot(WorkRobotFoot.RightFar, 5, WorkRobotMoveStepDefinitions.RightForward),
                .. Swing(WorkRobotFoot.RightNear, 5),
                .. FootLanding(WorkRobotFoot.RightNear, 5, WorkRobotMoveStepDefinitions.RightForward),
                .. Swing(WorkRobotFoot.RightFar, 5),
                .. SteppingOntoFoot(WorkRobotFoot.RightFar, 5, WorkRobotMoveStepDefinitions.RightForward)
            ],
            [WorkRobotSegment.FacingRightShotLaserDownRight] =
                DownwardShot(WorkRobotFoot.RightNear, WorkRobotFoot.RightFar),
            [WorkRobotSegment.FacingRightShotLaserRight] =
            [
                .. StraightShotPoses(WorkRobotFoot.RightNear),
                .. Landed(WorkRobotFoot.RightFar, 10, WorkRobotMoveStepDefinitions.RightBackwardWatchingLedges)
            ],
            [WorkRobotSegment.FacingRightShotLaserUpRight] =
            [
                .. UpwardShotPoses(WorkRobotFoot.RightNear),
                .. Landed(WorkRobotFoot.RightFar, 4, WorkRobotMoveStepDefinitions.RightBackwardWatchingLedges)
            ],
            [WorkRobotSegment.FacingRightLaserShotRecoil] =
                Recoil(
                    WorkRobotFoot.RightNear,
                    WorkRobotFoot.RightFar,
                    WorkRobotMoveStepDefinitions.RightBackwardWatchingLedges),
            [WorkRobotSegment.ApproachingFallLeft] =
                ApproachingFall(WorkRobotFoot.LeftNear)
        });

    /// <summary>
    /// Keys are the segments an animation can begin from; the stride and recoil segments have no
    /// key and are reached only as later phases. Hit-wall, Samus-ahead and approaching-fall entries
    /// continue into the other facing's walk; FacingLeftHitWallMovingForwards, for example, goes on
    /// to FacingRightWalkingForwards. Samus-behind and laser entries keep their facing, and laser
    /// entries put the matching recoil segment between the shot and the walk. Example:
    /// FacingLeftShotLaserUpLeft plays 17 updates, then FacingLeftLaserShotRecoil (162 updates),
    /// then FacingLeftWalkingForwards (1 update), then the stride.
    /// </summary>
    internal static Dictionary<WorkRobotSegment, Animation<WorkRobotSegment>> StartingAt { get; } = new()
    {
        [WorkRobotSegment.NoPowerNeutral] =
            new Animation<WorkRobotSegment>([Segments.Whole(WorkRobotSegment.NoPowerNeutral)], AnimationEnd.Holds),
        [WorkRobotSegment.NoPowerLeaningLeft] =
            new Animation<WorkRobotSegment>([Segments.Whole(WorkRobotSegment.NoPowerLeaningLeft)], AnimationEnd.Holds),
        [WorkRobotSegment.NoPowerLeaningRight] =
            new Animation<WorkRobotSegment>([Segments.Whole(WorkRobotSegment.NoPowerLeaningRight)], AnimationEnd.Holds),
        [WorkRobotSegment.StandingFacingLeft] =
            Walk(
                [WorkRobotSegment.StandingFacingLeft],
                WorkRobotSegment.FacingLeftWalkingForwards,
                WorkRobotSegment.FacingLeftWalkingStride),
        [WorkRobotSegment.FacingLeftWalkingForwards] =
            Walk(
                [],
                WorkRobotSegment.FacingLeftWalkingForwards,
                WorkRobotSegment.FacingLeftWalkingStride),
        [WorkRobotSegment.FacingLeftHitWallMovingForwards] =
            Walk(
                [WorkRobotSegment.FacingLeftHitWallMovingForwards],
                WorkRobotSegment.FacingRightWalkingForwards,
                WorkRobotSegment.FacingRightWalkingStride),
        [WorkRobotSegment.FacingLeftShotSamusAhead] =
            Walk(
                [WorkRobotSegment.FacingLeftShotSamusAhead],
                WorkRobotSegment.FacingRightWalkingForwards,
                WorkRobotSegment.FacingRightWalkingStride),
        [WorkRobotSegment.FacingLeftShotSamusBehind] =
            Walk(
                [WorkRobotSegment.FacingLeftShotSamusBehind],
                WorkRobotSegment.FacingLeftWalkingForwards,
                WorkRobotSegment.FacingLeftWalkingStride),
        [WorkRobotSegment.FacingLeftShotLaserDownLeft] =
            Walk(
                [
                    WorkRobotSegment.FacingLeftShotLaserDownLeft,
                    WorkRobotSegment.FacingLeftLaserShotRecoil
                ],
                WorkRobotSegment.FacingLeftWalkingForwards,
                WorkRobotSegment.FacingLeftWalkingStride),
        [WorkRobotSegment.FacingLeftShotLaserLeft] =
            Walk(
                [
                    WorkRobotSegment.FacingLeftShotLaserLeft,
                    WorkRobotSegment.FacingLeftLaserShotRecoil
                ],
                WorkRobotSegment.FacingLeftWalkingForwards,
                WorkRobotSegment.FacingLeftWalkingStride),
        [WorkRobotSegment.FacingLeftShotLaserUpLeft] =
            Walk(
                [
                    WorkRobotSegment.FacingLeftShotLaserUpLeft,
                    WorkRobotSegment.FacingLeftLaserShotRecoil
                ],
                WorkRobotSegment.FacingLeftWalkingForwards,
                WorkRobotSegment.FacingLeftWalkingStride),
        [WorkRobotSegment.ApproachingFallRight] =
            Walk(
                [WorkRobotSegment.ApproachingFallRight],
                WorkRobotSegment.FacingLeftWalkingForwards,
                WorkRobotSegment.FacingLeftWalkingStride),
        [WorkRobotSegment.FacingRightWalkingForwards] =
            Walk(
                [],
                WorkRobotSegment.FacingRightWalkingForwards,
                WorkRobotSegment.FacingRightWalkingStride),
        [WorkRobotSegment.FacingRightHitWallMovingForwards] =
            Walk(
                [WorkRobotSegment.FacingRightHitWallMovingForwards],
                WorkRobotSegment.FacingLeftWalkingForwards,
                WorkRobotSegment.FacingLeftWalkingStride),
        [WorkRobotSegment.FacingRightShotSamusAhead] =
            Walk(
                [WorkRobotSegment.FacingRightShotSamusAhead],
                WorkRobotSegment.FacingLeftWalkingForwards,
                WorkRobotSegment.FacingLeftWalkingStride),
        [WorkRobotSegment.FacingRightShotSamusBehind] =
            Walk(
                [WorkRobotSegment.FacingRightShotSamusBehind],
                WorkRobotSegment.FacingRightWalkingForwards,
                WorkRobotSegment.FacingRightWalkingStride),
        [WorkRobotSegment.FacingRightShotLaserDownRight] =
            Walk(
                [
                    WorkRobotSegment.FacingRightShotLaserDownRight,
                    WorkRobotSegment.FacingRightLaserShotRecoil
                ],
                WorkRobotSegment.FacingRightWalkingForwards,
                WorkRobotSegment.FacingRightWalkingStride),
        [WorkRobotSegment.FacingRightShotLaserRight] =
            Walk(
                [
                    WorkRobotSegment.FacingRightShotLaserRight,
                    WorkRobotSegment.FacingRightLaserShotRecoil
                ],
                WorkRobotSegment.FacingRightWalkingForwards,
                WorkRobotSegment.FacingRightWalkingStride),
        [WorkRobotSegment.FacingRightShotLaserUpRight] =
            Walk(
                [
                    WorkRobotSegment.FacingRightShotLaserUpRight,
                    WorkRobotSegment.FacingRightLaserShotRecoil
                ],
                WorkRobotSegment.FacingRightWalkingForwards,
                WorkRobotSegment.FacingRightWalkingStride),
        [WorkRobotSegment.ApproachingFallLeft] =
            Walk(
                [WorkRobotSegment.ApproachingFallLeft],
                WorkRobotSegment.FacingRightWalkingForwards,
                WorkRobotSegment.FacingRightWalkingStride),
    };

    /// <summary>
    /// Uses the dictionary indexer directly. A segment with no entry throws KeyNotFoundException
    /// instead of returning a default; among the segments shown here, that applies to both
    /// WalkingStride segments and both LaserShotRecoil segments.
    /// </summary>
    internal static Animation<WorkRobotSegment> StartingWith(WorkRobotSegment segment) =>
        StartingAt[segment];

    /// <summary>
    /// Plays each segment in before in order, then first, as one lead-in list, and passes stride to
    /// LeadingInto as a separate list. An empty before, as the WalkingForwards entries use, starts
    /// the animation directly at first.
    /// </summary>
    private static Animation<WorkRobotSegment> Walk(
        IReadOnlyList<WorkRobotSegment> before,
        WorkRobotSegment first,
        WorkRobotSegment stride)
    {
        // A list is used because before holds zero, one or two segments across StartingAt's calls,
        // and first always follows them.
        var phases = new List<AnimationPhase<WorkRobotSegment>>();
        // Segments.Whole is passed as a method group, so each segment becomes one whole-segment
        // phase in the same order as before.
        phases.AddRange(before.Select(Segments.Whole));
        phases.Add(Segments.Whole(first));

        // The collected phases are spread into the lead-in argument; the stride goes alone into
        // the second argument.
        return Animation<WorkRobotSegment>
            .LeadingInto([.. phases], [Segments.Whole(stride)]);
    }

    /// <summary>
    /// This is an expression-bodied property, so each read builds a new Event beat instead of
    /// sharing one instance across segments.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, WorkRobotCue> Footstep =>
        Cue(new WorkRobotCue.Signal(WorkRobotCueKind.Footstep));

    /// <summary>
    /// Wraps a move step in a cue beat. The helpers below place these next to each foot's Settling
    /// frame, two for each full landing.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, WorkRobotCue> Step(WorkRobotMoveStep move) =>
        Cue(new WorkRobotCue.Step(move));

    /// <summary>
    /// Built fresh on each read, like Footstep. It is placed after the right stride's downward try,
    /// at the end of the left recoil segment, and as ApproachingFall's last beat.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, WorkRobotCue> CountDownLaserCooldown =>
        Cue(new WorkRobotCue.Signal(WorkRobotCueKind.CountDownLaserCooldown));

    /// <summary>
    /// Holds one pose for BeforeLaserTryUpdates + AfterLaserTryUpdates = 1 + 9 = 10 updates, with
    /// the TryLaser cue placed after the first update. The cue carries the segment to switch to
    /// when the laser is fired. The pose keeps the same 10-update length as the plain stride frames
    /// beside it.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, WorkRobotCue>[] PoseTryingLaser(
        EnemyFrameId pose,
        WorkRobotLaser laser,
        WorkRobotSegment firing) =>
        [
            Show(pose, BeforeLaserTryUpdates),
            Cue(new WorkRobotCue.TryLaser(laser, firing)),
            Show(pose, AfterLaserTryUpdates)
        ];

    /// <summary>
    /// The near foot goes EasingUp, then Upright with the horizontal try, then EasingForward with
    /// the upward try, then LeanForward. It then lands and settles, and the far foot swings and
    /// settles. Updates: 10 + 10 + 10 + 10 + 10 + 50 + 10 = 110, with two Footstep cues and four
    /// Step cues. straightShot and upwardShot are the segments named by the two TryLaser cues.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, WorkRobotCue>[] WalkingStride(
        WorkRobotFoot near,
        WorkRobotFoot far,
        WorkRobotMoveStep move,
        WorkRobotSegment straightShot,
        WorkRobotSegment upwardShot) =>
        [
            Show(near.EasingUp, duration: 10),
            .. PoseTryingLaser(near.Upright, WorkRobotLaser.Horizontal, straightShot),
            .. PoseTryingLaser(near.EasingForward, WorkRobotLaser.Upward, upwardShot),
            Show(near.LeanForward, duration: 10),
            .. FootLanding(near, 10, move),
            .. Swing(far, 10),
            .. SteppingOntoFoot(far, 10, move)
        ];

    /// <summary>
    /// Two frames, 5 + 2 = 7 updates, with no Step or Footstep cue. In StartingAt the recoil
    /// segment follows it.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, WorkRobotCue>[] DownwardShot(
        WorkRobotFoot near,
        WorkRobotFoot far) =>
        [
            Show(near.LeanBack, duration: 5),
            Show(far.Settling, duration: 2)
        ];

    /// <summary>
    /// 5 + 2 = 7 updates. The straight-shot segments append a 10-update settle on the far foot, for
    /// 17 in total.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, WorkRobotCue>[] StraightShotPoses(WorkRobotFoot near) =>
        [
            Show(near.EasingUp, duration: 5),
            Show(near.LeanBack, duration: 2)
        ];

    /// <summary>
    /// 5 + 2 + 2 + 4 = 13 updates. The upward-shot segments append only a 4-update settle, so they
    /// also total 17, the same as the straight shot.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, WorkRobotCue>[] UpwardShotPoses(WorkRobotFoot near) =>
        [
            Show(near.EasingForward, duration: 5),
            Show(near.Upright, duration: 2),
            Show(near.EasingUp, duration: 2),
            Show(near.LeanBack, duration: 4)
        ];

    /// <summary>
    /// Begins with a Step cue before any frame. The far foot then runs LeanForward through
    /// LeanBack, the reverse of Swing's order; the near foot lands through FootLanding and then
    /// rises to Upright. Updates: 16 + 5 + 5 + 5 + 5 + 10 + 10 + 10 + 96 = 162, with three Step
    /// cues; the final Upright frame alone accounts for 96.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, WorkRobotCue>[] Recoil(
        WorkRobotFoot near,
        WorkRobotFoot far,
        WorkRobotMoveStep move) =>
        [
            Step(move),
            Show(far.LeanForward, duration: 16),
            Show(far.EasingForward, duration: 5),
            Show(far.Upright, duration: 5),
            Show(far.EasingUp, duration: 5),
            Show(far.LeanBack, duration: 5),
            .. FootLanding(near, 10, move),
            Show(near.LeanForward, duration: 10),
            Show(near.EasingForward, duration: 10),
            Show(near.Upright, duration: 96)
        ];

    /// <summary>
    /// 128 + 10 + 10 = 148 updates of poses. The cooldown cue comes after the last frame, so it is
    /// reached only once all three poses have played.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, WorkRobotCue>[] ApproachingFall(WorkRobotFoot near) =>
        [
            Show(near.LeanBack, duration: 128),
            Show(near.EasingUp, duration: 10),
            Show(near.Upright, duration: 10),
            CountDownLaserCooldown
        ];

    /// <summary>
    /// Fixed forward order: LeanBack, EasingUp, Upright, EasingForward, LeanForward, each for the
    /// same duration. The total is 5 × updates, so 10 gives 50.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, WorkRobotCue>[] Swing(WorkRobotFoot foot, int updates) =>
        [
            Show(foot.LeanBack, updates),
            Show(foot.EasingUp, updates),
            Show(foot.Upright, updates),
            Show(foot.EasingForward, updates),
            Show(foot.LeanForward, updates)
        ];

    /// <summary>
    /// The same five poses as Swing in reverse order, also 5 × updates. StrideBack uses it so the
    /// backward walk runs the foot cycle backwards.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, WorkRobotCue>[] SwingBack(WorkRobotFoot foot, int updates) =>
        [
            Show(foot.LeanForward, updates),
            Show(foot.EasingForward, updates),
            Show(foot.Upright, updates),
            Show(foot.EasingUp, updates),
            Show(foot.LeanBack, updates)
        ];

    /// <summary>
    /// Landed followed by a second Step, giving Footstep, Step, Settling, Step. SteppingOntoFoot
    /// has the same beats but puts the first Step before the Footstep.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, WorkRobotCue>[] FootLanding(
        WorkRobotFoot foot,
        int updates,
        WorkRobotMoveStep move) =>
        [
            .. Landed(foot, updates, move),
            Step(move)
        ];

    /// <summary>
    /// Ends on the Settling frame with no trailing Step. The right-facing straight and upward shot
    /// segments close with it.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, WorkRobotCue>[] Landed(
        WorkRobotFoot foot,
        int updates,
        WorkRobotMoveStep move) =>
        [
            Footstep,
            Step(move),
            Show(foot.Settling, updates)
        ];

    /// <summary>
    /// Adds a trailing Step after SteppedOnto, so the settle sits between two Step cues, as in
    /// FootLanding.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, WorkRobotCue>[] SteppingOntoFoot(
        WorkRobotFoot foot,
        int updates,
        WorkRobotMoveStep move) =>
        [
            .. SteppedOnto(foot, updates, move),
            Step(move)
        ];

    /// <summary>
    /// Step before Footstep and then the settle, with no trailing Step. The left-facing straight
    /// and upward shot segments close with it.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, WorkRobotCue>[] SteppedOnto(
        WorkRobotFoot foot,
        int updates,
        WorkRobotMoveStep move) =>
        [
            Step(move),
            Footstep,
            Show(foot.Settling, updates)
        ];

    /// <summary>
    /// The far foot swings back first, then the near foot lands, then the near foot swings back.
    /// Updates are 2 × 5 × updates + nearSettlingUpdates, so (10, 10) gives 110 and (5, 5) gives
    /// 55, with two Step cues and one Footstep.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, WorkRobotCue>[] StrideBack(
        WorkRobotFoot near,
        WorkRobotFoot far,
        int updates,
        int nearSettlingUpdates,
        WorkRobotMoveStep move) =>
        [
            .. SwingBack(far, updates),
            .. FootLanding(near, nearSettlingUpdates, move),
            .. SwingBack(near, updates)
        ];

    /// <summary>
    /// Frames total 12 × updates, so 5 gives 60, with four Step cues and two Footstep cues. It ends
    /// on the near foot's LeanBack, so a following StrideForward's opening EasingUp continues the
    /// near foot in Swing's order.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, WorkRobotCue>[] StrideForward(
        WorkRobotFoot near,
        WorkRobotFoot far,
        int updates,
        WorkRobotMoveStep move) =>
        [
            Show(near.EasingUp, updates),
            Show(near.Upright, updates),
            Show(near.EasingForward, updates),
            Show(near.LeanForward, updates),
            .. FootLanding(near, updates, move),
            .. Swing(far, updates),
            .. SteppingOntoFoot(far, updates, move),
            Show(near.LeanBack, updates)
        ];

    /// <summary>
    /// A timed frame; duration is the number of updates the frame stays shown.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, WorkRobotCue> Show(EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, WorkRobotCue>.Frame(frame, duration);

    /// <summary>
    /// A frame with no duration. The unpowered segments use it, and their animations are built with
    /// AnimationEnd.Holds.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, WorkRobotCue> Hold(EnemyFrameId frame) =>
        new AnimationBeat<EnemyFrameId, WorkRobotCue>.HeldFrame(frame);

    /// <summary>
    /// Wraps a cue as an Event beat carrying no frame or duration.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, WorkRobotCue> Cue(WorkRobotCue cue) =>
        new AnimationBeat<EnemyFrameId, WorkRobotCue>.Event(cue);
}
