using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Input;
using System.IO;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Poses;

/// <summary>Grounded pose-change routines from <c>SamusPoseChange</c> and <c>SamusSetPose</c>.</summary>
internal static partial class SamusGroundedPoseTransitions
{
    public static void TurnAimedCrouchingForNoTransition(SamusState samus, SamusPoseId targetPose)
    {
        ApplySimpleGroundedPoseChange(samus, targetPose);
    }

    /// <summary>
    /// Shared grounded "still holding the turn" arm for transitions with no pose
    /// change of their own: accelerating mode, and running momentum cancelled
    /// toward the current facing.
    /// </summary>
    public static void TurnForNoTransition(SamusState samus)
    {
        // No pose changes here. Only the acceleration mode and running momentum are set.
        samus.HorizontalSpeed.AccelerationMode = SamusAccelerationMode.Accelerating;
        samus.HorizontalSpeed.CancelRunningMomentum(SamusPoseMetadata.ReadFacingDirection(samus));
    }

    /// <summary>
    /// Grounded turn: fold extra run speed into base, zero the
    /// extra, arm the turning accel path.
    /// </summary>
    internal static void FoldExtraRunSpeedIntoBaseAndStartTurn(SamusState samus)
    {
        SamusHorizontalSpeedState speed = samus.HorizontalSpeed;
        
        // Extra run speed is folded into base speed, so their sum is kept across the turn. For
        // example, base 3 and extra 2 become base 5 and extra 0.
        speed.BaseSpeed += speed.ExtraRunSpeed;
        speed.ExtraRunSpeed = default;
        speed.AccelerationMode = SamusAccelerationMode.Turning;
    }

    /// <summary>
    /// Grounded aim-change transition. Same-facing running to running keeps the
    /// current animation and refreshes the collision radii; every other change
    /// takes the simple grounded pose change.
    /// </summary>
    public static void ApplyGroundedAimTransition(
        SamusState samus,
        SamusPoseId targetPose)
    {
        SamusPoseId currentPose = samus.Pose;
        // Both poses must be running poses with the same facing. A running turn to the other
        // facing takes the simple change instead.
        bool runningSameFacing =
            (SamusPoseMetadata.IsRightFacingRunningPose(currentPose) && SamusPoseMetadata.IsRightFacingRunningPose(targetPose))
            || (SamusPoseMetadata.IsLeftFacingRunningPose(currentPose) && SamusPoseMetadata.IsLeftFacingRunningPose(targetPose));
        if (!runningSameFacing)
        {
            ApplySimpleGroundedPoseChange(samus, targetPose);
            return;
        }

        // Keeping the animation lets the run cycle carry on rather than restart on an aim change.
        samus.ChangePoseKeepingAnimation(targetPose);
        SamusPoseMetadata.RefreshCollisionRadii(samus);
    }

    /// <summary>
    /// The wall-stop pose for the given aim.
    /// </summary>
    internal static SamusPoseId SelectRanIntoWallPose(
        SamusPoseAim.Aiming aim) =>
        aim.WallStop;

    /// <summary>
    /// Returns the wall-stop pose when running is blocked, else null. A running
    /// Samus whose speed was killed by a block stops at once; otherwise an aimed
    /// running <paramref name="prospectivePose"/> is probed one pixel ahead, first
    /// against interactive solid enemies, then against the terrain.
    /// </summary>
    public static SamusPoseId? CheckProspectiveRunningPoseForWall(
        SamusState samus,
        SamusTerrain terrain,
        SamusPoseId? prospectivePose,
        bool currentXSpeedKilledByBlock)
    {
        Ensure.NotNull(terrain, nameof(terrain));

        // A running Samus whose speed a block has already killed stops at once in the wall pose
        // for her current aim. No probe is made, and the prospective pose is not consulted.
        if (currentXSpeedKilledByBlock
            && SamusPoseMetadata.ReadMovementType(samus) == SamusMovementType.Running
            && SamusPoseMetadata.ReadAim(samus.Pose) is SamusPoseAim.Aiming currentRunningAim)
        {
            return SelectRanIntoWallPose(currentRunningAim);
        }

        // A null prospective pose, one that is not running, or one without an aim gives null, so a
        // probe is only made for an aimed running pose.
        if (prospectivePose is not { } prospective ||
            SamusPoseMetadata.ReadMovementType(prospective) != SamusMovementType.Running ||
            SamusPoseMetadata.ReadAim(prospective) is not SamusPoseAim.Aiming prospectiveAim)
        {
            return null;
        }

        bool facingLeft = SamusPoseMetadata.IsFacing(samus, SamusFacingDirection.Left);

        // Solid enemies are probed only when interactive enemies exist. With an empty list, only
        // the terrain check below decides.
        if (samus.Kinematics.InteractiveEnemies.Count != 0)
        {
            SamusCollisionDirection probeEnemyDir =
                facingLeft ? SamusCollisionDirection.Left : SamusCollisionDirection.Right;
            SolidEnemyCollisionResult enemyHit = SamusSolidEnemyCollision.Probe(
                samus.Kinematics,
                samus.Kinematics.InteractiveEnemies,
                probeEnemyDir,
                UnsignedSixteenSixteen.OnePixel);
            // The probe result is recorded for this direction whether or not it collided, so a
            // miss is stored as well as a hit.
            samus.Kinematics.RecordSolidEnemyCollision(probeEnemyDir, enemyHit.Enemy);
            if (enemyHit.Collided)
            {
                return SelectRanIntoWallPose(prospectiveAim);
            }
        }

        // A one-pixel step in the facing direction, left or right. Any block collision on that
        // step counts as running into a wall.
        SignedSixteenSixteen probeDisplacement =
            TowardDirection.Toward(
                SignedSixteenSixteen.OnePixel,
                facingLeft ? HorizontalDirection.Left : HorizontalDirection.Right);
        BlockMoveResult probe =
            SamusBlockCollision.MoveHorizontal(
                terrain,
                samus.Kinematics,
                samus,
                samus.Pose,
                new HorizontalBlockMove
                {
                    Displacement = probeDisplacement,
                    AlignToSlopeAfterMovement = false,
                });

        if (!probe.Collided)
        {
            return null;
        }

        return SelectRanIntoWallPose(prospectiveAim);
    }

    public static void ApplyRanIntoWallPoseChange(
        SamusState samus,
        SamusPoseId targetPose)
    {
        ApplySimpleGroundedPoseChange(samus, targetPose);
    }

    /// <summary>
    /// Moonwalk pose change. Without moonwalk enabled, a standing, ran-into-wall
    /// or landing pose that would mirror into a moonwalk pose turns on the
    /// ground instead.
    /// </summary>
    public static void ApplyMoonwalkPoseChange(
        SamusState samus,
        SamusPoseId targetPose,
        bool moonwalkEnabled)
    {
        bool standingRight =
            SamusPoseMetadata.IsRightFacingStandingPose(samus.Pose) ||
            SamusPoseMetadata.IsRightFacingRanIntoWallPose(samus.Pose) ||
            SamusPoseMetadata.IsRightFacingLandingPose(samus.Pose);
        bool standingLeft =
            SamusPoseMetadata.IsLeftFacingStandingPose(samus.Pose) ||
            SamusPoseMetadata.IsLeftFacingRanIntoWallPose(samus.Pose) ||
            SamusPoseMetadata.IsLeftFacingLandingPose(samus.Pose);
        bool mirroredRight =
            SamusPoseMetadata.IsMoonwalkingFacingRightPose(targetPose);
        bool mirroredLeft =
            SamusPoseMetadata.IsMoonwalkingFacingLeftPose(targetPose);

        // The turn is taken only when moonwalk is disabled and a standing-like pose would mirror
        // into a moonwalk pose. The turn target is the normal pose of the opposite facing. For
        // example, right-facing standing with a moonwalking-facing-right target turns to
        // FacingLeftNormalPose.
        if (((standingRight && mirroredRight) ||
             (standingLeft && mirroredLeft)) &&
            !moonwalkEnabled)
        {
            ApplyGroundedTurn(
                samus,
                mirroredRight
                    ? SamusPoseId.FacingLeftNormalPose
                    : SamusPoseId.FacingRightNormalPose);
            return;
        }

        ApplySimpleGroundedPoseChange(samus, targetPose);
    }

    /// <summary>
    /// Moonwalk turn into a spin jump. The target pose comes from Samus' current
    /// aim direction; the transition shot is captured before the turn and handed
    /// on after the new pose is set.
    /// </summary>
    public static void ApplyMoonwalkTurnToSpinJump(SamusState samus)
    {
        // A missing aim direction, or an aim with no spin-jump entry, throws InvalidDataException
        // rather than picking a pose.
        if (SamusPoseMetadata.ReadAimDirection(samus) is not { } aimDirection ||
            !SamusAimedPoseChoiceDefinitions.MoonwalkTurnToSpinJumps.TryGetValue(
                aimDirection,
                out SamusPoseId resolvedPose))
        {
            throw new InvalidDataException(
                $"Moonwalk aim {SamusPoseMetadata.ReadAim(samus)} is invalid for a stable moonwalk pose.");
        }

        SamusPoseId targetPose = resolvedPose;
        // The shot is read from the current pose, so it must be taken before the pose changes
        // below.
        SamusTransitionShot? transitionShot =
            SamusTransitionShot.FromPose(samus);

        FoldExtraRunSpeedIntoBaseAndStartTurn(samus);

        ApplySimpleGroundedPoseChange(samus, targetPose);
        if (transitionShot is { } hand)
        {
            samus.TransitionShot.Hand(hand);
        }
    }

    /// <summary>
    /// Running to standing: the normal standing pose for Samus' facing, then
    /// running momentum cancelled toward that facing.
    /// </summary>
    public static void ApplyRunningToStanding(SamusState samus)
    {
        ApplySimpleGroundedPoseChange(
            samus,
            FacingHerWay(samus, SamusPoseId.FacingRightNormalPose));
        // Momentum is cancelled after the pose change, toward the facing that FacingHerWay kept.
        samus.HorizontalSpeed.CancelRunningMomentum(SamusPoseMetadata.ReadFacingDirection(samus));
    }

    /// <summary>
    /// A left-facing Samus gets the mirror of the right-facing pose. Otherwise the right-facing
    /// pose is used unchanged.
    /// </summary>
    private static SamusPoseId FacingHerWay(
        SamusState samus,
        SamusPoseId rightFacing) =>
        SamusPoseMetadata.IsFacing(samus, SamusFacingDirection.Left)
            ? SamusPoseMirror.Of(rightFacing)
            : rightFacing;

    /// <summary>
    /// Stop-to-run handoff: the simple grounded pose change into the running pose.
    /// </summary>
    public static void StartRunning(
        SamusState samus,
        SamusPoseId targetPose)
    {
        ApplySimpleGroundedPoseChange(samus, targetPose);
    }

    /// <summary>
    /// Grounded turn to the mirror pose; crouching uses the crouching turn table,
    /// everything else the standing one. A moonwalk with jump held turns into a
    /// spin jump instead.
    /// </summary>
    public static void ApplyGroundedTurn(
        SamusState samus,
        SamusPoseId targetPose,
        GameplayAction controllerInput = GameplayAction.None)
    {
        SamusMovementType movementType = SamusPoseMetadata.ReadMovementType(samus);
        bool crouching = movementType == SamusMovementType.Crouching;
        bool moonwalking = movementType == SamusMovementType.Moonwalking;

        SamusTransitionShot? shotBeforeTransition =
            moonwalking
                ? SamusTransitionShot.FromPose(samus)
                : null;

        // The Jump flag is tested bitwise. The default input of None never takes the spin jump.
        if (moonwalking &&
            (controllerInput & GameplayAction.Jump) != 0)
        {
            ApplyMoonwalkTurnToSpinJump(samus);
            return;
        }

        // The current pose's aim picks the turned pose from the crouching or standing turn table.
        SamusPoseId resolvedPose =
            SamusPoseMetadata.ReadAim(samus.Pose)
            .TurnOnGround(
                targetPose,
                crouching
                    ? SamusAimedPoseChoiceDefinitions.CrouchingTurns
                    : SamusAimedPoseChoiceDefinitions.StandingTurns);

        FoldExtraRunSpeedIntoBaseAndStartTurn(samus);
        ApplySimpleGroundedPoseChange(samus, resolvedPose);
        if (moonwalking)
        {
            samus.TransitionShot.Hand(shotBeforeTransition);
        }
    }

    /// <summary>
    /// Resolves the collision of a larger target pose. On success Samus is moved
    /// by the vertical collision difference and true is returned. Otherwise false
    /// is returned; on a crouch fallback the crouched pose is applied first.
    /// </summary>
    internal static bool TryResolveKnockbackPoseCollision(
        SamusState samus,
        SamusTerrain terrain,
        SamusPoseId targetPose,
        int frameCounter)
    {
        // The pose on entry is kept so that the crouch fallback receives it after collision
        // resolution has run.
        SamusPoseId currentPose = samus.Pose;

        LargerPoseCollisionOutcome collision =
            samus.ResolveLargerPoseCollision(
                terrain,
                targetPose,
                frameCounter,
                out int poseCollisionDiffY);
        if (collision != LargerPoseCollisionOutcome.Success)
        {
            // Any outcome other than Success returns false. Only CrouchFallback applies a pose
            // change first.
            if (collision == LargerPoseCollisionOutcome.CrouchFallback)
            {
                samus.ApplyPoseChangeCollisionCrouchFallback(currentPose);
            }

            return false;
        }

        // Only Y moves, by the collision difference. A difference of 4 adds 4 to Y and leaves X
        // unchanged.
        samus.Kinematics.Position +=
            new Offset16<RoomPixels>(0, poseCollisionDiffY);

        return true;
    }

    /// <summary>
    /// Pose change with an optional collision-radius refresh.
    /// </summary>
    internal static void ApplySimpleGroundedPoseChange(
        SamusState samus,
        SamusPoseId targetPose,
        bool refreshRadius = true)
    {
        SamusPoseId currentPose = samus.Pose;
        if (currentPose == targetPose)
        {
            // The same pose keeps its current animation instead of restarting it.
            samus.ChangePoseKeepingAnimation(targetPose);
        }
        else
        {
            // A changed pose starts on an initial frame chosen from both the old and the new pose.
            samus.ChangePose(
                targetPose,
                SamusPoseTransitions.StandingPoseInitialFrame(
                    currentPose,
                    targetPose));
        }

        // Radii are refreshed by default. Callers pass false to keep the current radii.
        if (refreshRadius)
        {
            SamusPoseMetadata.RefreshCollisionRadii(samus);
        }
    }
}
