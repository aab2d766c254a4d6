/*
 * Drives Samus's pose changes while airborne. Each public Apply method picks or receives a target
 * pose. Several of them first check the larger pose against terrain through TryEnlargeInto and
 * stop early unless the outcome is Clear. When the pose fits, they shift the position by the
 * returned vertical centre adjustment, then either start a shinespark windup or reset acceleration
 * through InitializeOrdinaryAerialAcceleration before installing the pose. Spin poses come from
 * SelectEquippedSpinPose, which also queues the matching sound, and transition shots are handed
 * over only when Shoot is among the newly pressed actions.
 */
#nullable enable
using System.IO;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Grapple;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Poses;

/// <summary>
/// Pose-transition orchestration for aerial Samus states.
/// </summary>
[StateGraph]
internal static partial class SamusAerialPoseTransitions
{
    /// <summary>
    /// Chooses Decelerating while any extra run speed remains and NotAccelerating once it is zero,
    /// so a jump that starts with leftover run speed is handled differently from one that starts
    /// without it.
    /// </summary>
    internal static void InitializeOrdinaryAerialAcceleration(SamusState samus)
    {
        samus.HorizontalSpeed.AccelerationMode = samus.HorizontalSpeed.ExtraRunSpeed.IsZero
            ? SamusAccelerationMode.NotAccelerating
            : SamusAccelerationMode.Decelerating;
    }

    /// <summary>
    /// Turn a spin or wall jump into the target jump pose: enlarge into it
    /// (or fall back to crouching), start a shinespark windup when Shine is
    /// held, and otherwise install the pose and hand over a transition shot
    /// when Shoot is newly pressed.
    /// </summary>
    public static void ApplySpinOrWallJumpToNormalJumpTransition(
        SamusState samus,
        SamusTerrain terrain,
        SamusPoseId targetPose,
        int frameCounter,
        GameplayAction controllerNewInput)
    {
        // The terrain check comes before Samus's pose is read, so a null terrain fails before any
        // state is touched.
        Ensure.NotNull(terrain);

        SamusPoseId sourcePose = samus.Pose;

        LargerPoseCollisionOutcome outcome = TryEnlargeInto(samus, terrain, targetPose, sourcePose, frameCounter, out int centerAdjustment);

        if (outcome != LargerPoseCollisionOutcome.Clear)
        {
            // Reaching here means TryEnlargeInto has already applied the crouch fallback. The
            // screw attack suit shade is shown only for that outcome, not for other non-Clear
            // outcomes.
            if (outcome == LargerPoseCollisionOutcome.CrouchFallback && samus.EquippedItems.HasAny(SamusEquipmentFlags.ScrewAttack))
            {
                samus.HorizontalSpeed.ShowSuitShadeAtColourStep();
            }
            
            return;
        }

        // The centre adjustment is applied before the shinespark check, so a windup starts from
        // the adjusted position.
        samus.Kinematics.Position += new Offset16<RoomPixels>(0, centerAdjustment);

        // The source is classed only as wall jumping or spin jumping, never NormalJumping, so
        // TryBeginShinesparkWindup never subtracts the normal jump lift on this path.
        bool beganShinespark = SamusAerialPoseTransitions.TryBeginShinesparkWindup(
            samus,
            targetPose,
sourcePose.IsWallJumpPose()
    ? SamusMovementType.WallJumping
    : SamusMovementType.SpinJumping);

        if (!beganShinespark)
        {
            SamusAerialPoseTransitions.InitializeOrdinaryAerialAcceleration(samus);
        }

        // This check runs before the shinespark return, so the screw attack shade is shown whether
        // or not a windup began.
        if (samus.EquippedItems.HasAny(SamusEquipmentFlags.ScrewAttack))
        {
            samus.HorizontalSpeed.ShowSuitShadeAtColourStep();
        }
        
        if (beganShinespark)
        {
            return;
        }
        
        samus.ChangePose(targetPose);
        
        // Runs after ChangePose, so FromPose reads the new jump pose. Unlike
        // ArmNormalJumpTransitionShot, no movement type is checked here.
        if ((controllerNewInput & GameplayAction.Shoot) != 0)
        {
            if (SamusTransitionShot.FromPose(samus) is { } shotData)
            {
                samus.TransitionShot.Hand(shotData);    
            }
        }

        // Animation is initialized last and only on the non-shinespark path; a windup installs its
        // own pose instead.
        SamusPresentation.InitializeAnimation(samus);
    }

    public static void ApplyAerialTurn(
        SamusState samus,
        SamusTerrain terrain,
        int frameCounter)
    {
        Ensure.NotNull(terrain);

        SamusPoseId sourcePose = samus.Pose;

        // Any movement type other than NormalJumping, including falling, uses the falling turn
        // table.
        bool jumping = samus.ReadMovementType() == SamusMovementType.NormalJumping;

        var direction = samus.ReadAimDirection();
        
        var turns = jumping 
            ? SamusAimedPoseChoiceDefinitions.JumpingTurns 
            : SamusAimedPoseChoiceDefinitions.FallingTurns;
        // A null aim direction, or a direction missing from the chosen table, throws. For example,
        // a jumping pose whose aim direction has no entry in JumpingTurns throws
        // InvalidDataException instead of keeping the pose.
        if (direction == null || !turns.TryGetValue(direction.Value, out var outcome))
        {
            throw new InvalidDataException($"{(jumping ? "Jump" : "Fall")} pose {sourcePose} aims in no shot direction ({samus.ReadAim()}).");
        }

        var targetPose = outcome;

        LargerPoseCollisionOutcome collisionOutcome = TryEnlargeInto(
            samus,
            terrain,
            targetPose,
            sourcePose,
            frameCounter,
            out int centerAdjustment);

        if (collisionOutcome != LargerPoseCollisionOutcome.Clear)
        {
            return;
        }

        // Speed is folded only after the collision check passes, so a blocked turn leaves
        // horizontal speed untouched.
        SamusGroundedPoseTransitions.FoldExtraRunSpeedIntoBaseAndStartTurn(samus);

        samus.Kinematics.Position +=
            new Offset16<RoomPixels>(0, centerAdjustment);

        samus.ChangePose(targetPose);
    }

    public static void ApplySpinJumpDirectionTransition(SamusState samus, SamusPoseId targetPose)
    {
        SamusFacingDirection sourceDirection = samus.ReadFacingDirection();
        SamusFacingDirection targetDirection = targetPose.ReadFacingDirection();
        // Facing is compared between the current pose and the target. Only a facing change folds
        // extra run speed into base speed and cancels momentum in the old direction.
        if (sourceDirection != targetDirection)
        {
            SamusGroundedPoseTransitions.FoldExtraRunSpeedIntoBaseAndStartTurn(samus);
            samus.HorizontalSpeed.CancelRunningMomentum(sourceDirection);
        }

        // SkipFirstFrame silences the screw attack and plain spin sounds, but a space jump pose
        // still queues its sound.
        SamusPoseId equipmentPose = SamusAerialPoseTransitions.SelectEquippedSpinPose(samus, targetDirection, SpinPoseStart.SkipFirstFrame);
        // The pose is installed at the animation's AfterStart value, so the spin starts past its
        // first frame, matching the SkipFirstFrame choice above.
        samus.ChangePose(
            equipmentPose,
            SamusAnimationDelays.AnimationForPose(equipmentPose).AfterStart);
        samus.RefreshCollisionRadii();
    }

    public static void ApplyWallJumpTrigger(SamusState samus, SamusTerrain terrain, int frameCounter)
    {
        // Facing left selects WallJumpLeftPose; any other facing selects WallJumpRightPose.
        SamusPoseId targetPose = samus.IsFacing(SamusFacingDirection.Left)
            ? SamusPoseId.WallJumpLeftPose
            : SamusPoseId.WallJumpRightPose;

        LargerPoseCollisionOutcome collisionOutcome = TryEnlargeInto(
            samus,
            terrain,
            targetPose,
            samus.Pose,
            frameCounter,
            out int centerAdjustment);

        if (collisionOutcome != LargerPoseCollisionOutcome.Clear)
        {
            return;
        }

        samus.Kinematics.Position += new Offset16<RoomPixels>(0, centerAdjustment);

        if (samus.EquippedItems.HasAny(SamusEquipmentFlags.ScrewAttack))
        {
            samus.HorizontalSpeed.ShowSuitShadeAtColourStep();
        }
        
        samus.ChangePose(targetPose);

        // A wall jump restarts horizontal motion from zero base speed in accelerating mode, then
        // queues the landing sound, initializes the jump and spawns liquid dust.
        samus.HorizontalSpeed.AccelerationMode = SamusAccelerationMode.Accelerating;
        samus.HorizontalSpeed.BaseSpeed = default;
        samus.AudioRequests.QueueSound(RoomSound.Landing, SoundRequestPriority.Normal);
        samus.InitializeWallJump();
        samus.LiquidPhysics.SpawnWallJumpDust(samus);
    }

    public static void ApplyGrappleWallJump(SamusState samus)
    {
        // Facing right selects WallJumpLeftPose, the reverse of the mapping in
        // ApplyWallJumpTrigger, and no collision check is made before installing it.
        samus.ChangePose(samus.IsFacing(SamusFacingDirection.Right)
            ? SamusPoseId.WallJumpLeftPose
            : SamusPoseId.WallJumpRightPose);
        samus.RefreshCollisionRadii();
        samus.HorizontalSpeed.AccelerationMode = SamusAccelerationMode.Accelerating;
        samus.HorizontalSpeed.BaseSpeed = default;
        samus.AudioRequests.QueueSound(
            GrappleBeamDefinitions.Sounds.Stop.SoundEffect,
            GrappleBeamDefinitions.Sounds.Stop.Priority);
        // Leaving the grapple this way also clears any beam charge and its flare, which the
        // terrain wall jump does not do.
        samus.BeamCharge.ClearChargeAndFlare();
        samus.InitializeWallJump();
        samus.LiquidPhysics.SpawnWallJumpDust(samus);
    }

    /// <summary>
    /// Release the grapple into the target pose when the larger pose fits,
    /// restarting its animation if the pose changed.
    /// </summary>
    public static void ApplyGrappleDropTransition(
        SamusState samus,
        SamusTerrain terrain,
        SamusPoseId targetPose,
        int frameCounter)
    {
        Ensure.NotNull(terrain);

        SamusPoseId sourcePose = samus.Pose;

        LargerPoseCollisionOutcome outcome = TryEnlargeInto(
            samus,
            terrain,
            targetPose,
            sourcePose,
            frameCounter,
            out int centerAdjustment);

        if (outcome != LargerPoseCollisionOutcome.Clear)
        {
            return;
        }

        samus.Kinematics.Position += new Offset16<RoomPixels>(0, centerAdjustment);
        // Unlike the other installers, this restarts the animation only when the pose actually
        // changes.
        samus.ChangePoseRestartingIfChanged(targetPose);
        samus.RefreshCollisionRadii();
    }

    public static void ApplyWallContactAnimationRewind(SamusState samus)
    {
        // The frame timer is set to one frame, and the rewind frame is picked by whether the
        // current pose is a screw attack pose.
        samus.AnimationFrameTimer = WrappingCountdown.OneFrame;
        samus.SetAnimationFrame(samus.Pose.IsScrewAttackPose()
            ? SamusWallContactAnimationDefinitions.ScrewAttackRewindFrame
            : SamusWallContactAnimationDefinitions.SpinJumpRewindFrame);
    }

    // ------------------------------------------------------------------
    // Spin poses and shinespark
    // ------------------------------------------------------------------

    /// <summary>
    /// Pick the pose a spin begins with. Submerged without the gravity
    /// suit, the pose stays generic; otherwise screw attack, then space
    /// jump wins and plays its sound. Screw attack and the plain spin stay
    /// silent when the first frame is skipped.
    /// </summary>
    internal static SamusPoseId SelectEquippedSpinPose(
        SamusState samus,
        SamusFacingDirection facing,
        SpinPoseStart start = SpinPoseStart.FirstFrame)
    {
        // Only Left picks the left-facing table; any other facing value uses the right-facing one.
        SamusEquippedSpinPoses suit = facing == SamusFacingDirection.Left
            ? SamusPoseFamilyDefinitions.SpinPosesFacingLeft
            : SamusPoseFamilyDefinitions.SpinPosesFacingRight;

        SamusPoseId genericPose = suit.Generic;
        // Submerged without the gravity suit, the generic pose is returned with no sound at all,
        // even when the first frame is played.
        if (!samus.EquippedItems.HasAny(SamusEquipmentFlags.GravitySuit)
            && samus.LiquidPhysics.IsTopBoundarySubmerged(samus))
        {
            return genericPose;
        }

        // Priority is screw attack, then space jump, then the generic pose, so a Samus with both
        // items always gets the screw attack pose.
        if (samus.EquippedItems.HasAny(SamusEquipmentFlags.ScrewAttack))
        {
            if (start != SpinPoseStart.SkipFirstFrame)
            {
                samus.AudioRequests.QueueSound(SamusSound.ScrewAttack, SoundRequestPriority.Normal);
            }

            return suit.ScrewAttack;
        }

        if (samus.EquippedItems.HasAny(SamusEquipmentFlags.SpaceJump))
        {
            samus.AudioRequests.QueueSound(SamusSound.SpaceJump, SoundRequestPriority.Normal);
            return suit.SpaceJump;
        }

        // The plain spin sound is also suppressed while presentation is Cinematic.
        if (start != SpinPoseStart.SkipFirstFrame
            && samus.Presentation.Mode != SamusPresentationMode.Cinematic)
        {
            samus.AudioRequests.QueueSound(SamusSound.SpinJump, SoundRequestPriority.Normal);
        }

        return genericPose;
    }

    /// <summary>
    /// Begin a shinespark windup when the target pose begins one from
    /// stored shine and Shine is held. A normal jump first undoes its lift.
    /// </summary>
    internal static bool TryBeginShinesparkWindup(
        SamusState samus,
        SamusPoseId targetPose,
        SamusMovementType previousMovementType)
    {
        // Both conditions are required: the target pose must begin a shinespark from stored shine,
        // and Shine must be held.
        if (!targetPose.BeginsShinesparkFromStoredShine() || !SamusInputSnapshot.HoldsShine(samus))
        {
            return false;
        }

        samus.Shinespark.BeginWindup(samus);
        if (previousMovementType == SamusMovementType.NormalJumping)
        {
            // The normal jump lift is undone and the previous Y is synced to the new whole-pixel
            // Y, so the stored previous position matches the moved position.
            samus.Kinematics.Position -= SamusPoseCollisionDefinitions.NormalJumpLift;
            samus.WritePreviousYPosition(samus.Kinematics.Position.Y.Whole);
        }

        // The windup pose takes the target's facing, and the target pose itself is never installed
        // on this path.
        samus.ChangePose(SamusShinesparkState.WindupPose(targetPose.ReadFacingDirection()));
        samus.RefreshCollisionRadii();
        return true;
    }

    public static void ApplyShinesparkDirectionTransition(SamusState samus, ShinesparkLaunch launch)
    {
        samus.Shinespark.BeginDirectionalLaunch(samus, launch);
    }

    // ------------------------------------------------------------------
    // Aerial transition assemblers
    // ------------------------------------------------------------------

    /// <summary>
    /// Jump: install the target pose, using the equipped spin pose for
    /// generic spin targets, start the jump and arm the transition shot.
    /// </summary>
    public static void ApplyOrdinaryJumpTransition(
        SamusState samus,
        SamusPoseId targetPose,
        GameplayAction controllerNewInput = GameplayAction.None)
    {
        // A generic spin target is replaced by the equipped spin pose with the default FirstFrame
        // start, so spin, screw attack or space jump sounds can play.
        samus.ChangePose(targetPose.IsIn(SamusPoseFamily.GenericSpinJump)
            ? SelectEquippedSpinPose(samus, targetPose.ReadFacingDirection())
            : targetPose);
        samus.InitializeJump();
        // The pose is installed before arming, so the movement type check reads the new pose, and
        // only normal-jump targets get a transition shot.
        SamusAerialPoseTransitions.ArmNormalJumpTransitionShot(samus, controllerNewInput);
    }

    public static void DropTransitionShot(SamusState samus)
    {
        samus.TransitionShot.Drop();
    }

    /// <summary>
    /// Initialize the pose just installed as a normal jump: start a
    /// shinespark windup, or else set the ordinary aerial acceleration and
    /// arm the transition shot.
    /// </summary>
    internal static void InitializeInstalledNormalJumpPose(
        SamusState samus,
        SamusMovementType previousMovementType,
        GameplayAction controllerNewInput)
    {
        // The current pose is passed as the target, so callers must install the pose before
        // calling this.
        if (SamusAerialPoseTransitions.TryBeginShinesparkWindup(samus, samus.Pose, previousMovementType))
        {
            return;
        }

        SamusAerialPoseTransitions.InitializeOrdinaryAerialAcceleration(samus);
        SamusAerialPoseTransitions.ArmNormalJumpTransitionShot(samus, controllerNewInput);
    }

    /// <summary>
    /// Hand over a transition shot when Shoot is among the new buttons and
    /// the pose is a normal jump.
    /// </summary>
    internal static void ArmNormalJumpTransitionShot(SamusState samus, GameplayAction controllerNewInput)
    {
        // Both a normal jump and a newly pressed Shoot are required. FromPose can return null, and
        // then nothing is handed over.
        if (samus.ReadMovementType() == SamusMovementType.NormalJumping
            && (controllerNewInput & GameplayAction.Shoot) != 0)
        {
            if (SamusTransitionShot.FromPose(samus) is { } shotData)
            {
                samus.TransitionShot.Hand(shotData);
            }
        }
    }

    /// <summary>
    /// Apply an aerial pose transition that needs no collision check: on a
    /// pose change start a shinespark windup or reinitialize acceleration,
    /// then install the pose and refresh the collision radii.
    /// </summary>
    public static void ApplySameFacingAerialTransition(SamusState samus, SamusPoseId targetPose)
    {
        SamusPoseId sourcePose = samus.Pose;
        SamusMovementType sourceMovement = samus.ReadMovementType();
        // When the pose does not change, the windup and acceleration reset are skipped, but the
        // pose is still reinstalled and the radii refreshed.
        if (sourcePose != targetPose)
        {
            bool beganShinespark = SamusAerialPoseTransitions.TryBeginShinesparkWindup(
                samus,
                targetPose,
                sourceMovement);
            
            if (beganShinespark)
            {
                return;
            }

            SamusAerialPoseTransitions.InitializeOrdinaryAerialAcceleration(samus);
        }

        samus.ChangePose(targetPose);
        samus.RefreshCollisionRadii();
    }

    /// <summary>
    /// Apply an aerial pose transition that may enlarge Samus: resolve
    /// collision first, then start a shinespark windup or reinitialize
    /// acceleration and install the pose.
    /// </summary>
    public static void ApplyCompactAerialTransition(
        SamusState samus,
        SamusTerrain terrain,
        SamusPoseId targetPose,
        int frameCounter)
    {
        Ensure.NotNull(terrain);

        SamusPoseId sourcePose = samus.Pose;
        // The movement type is read before TryEnlargeInto, which can change the pose through the
        // crouch fallback, so it reflects the pose Samus started from.
        SamusMovementType sourceMovement = sourcePose.ReadMovementType();

        LargerPoseCollisionOutcome collisionOutcome = TryEnlargeInto(
            samus,
            terrain,
            targetPose,
            sourcePose,
            frameCounter,
            out int centerAdjustment);

        if (collisionOutcome != LargerPoseCollisionOutcome.Clear)
        {
            return;
        }

        samus.Kinematics.Position += new Offset16<RoomPixels>(0, centerAdjustment);

        // Same-pose transitions skip the windup and keep the current acceleration mode. The
        // position shift above is still applied.
        if (sourcePose != targetPose)
        {
            bool beganShinespark = SamusAerialPoseTransitions.TryBeginShinesparkWindup(
                samus,
                targetPose,
                sourceMovement);
            
            if (beganShinespark)
            {
                return;
            }

            SamusAerialPoseTransitions.InitializeOrdinaryAerialAcceleration(samus);
        }

        samus.ChangePose(targetPose);
    }

    /// <summary>
    /// Wraps the larger-pose collision resolver and applies the crouch fallback relative to the
    /// source pose. Callers use centerAdjustment only when the result is Clear.
    /// </summary>
    private static LargerPoseCollisionOutcome TryEnlargeInto(
        SamusState samus,
        SamusTerrain terrain,
        SamusPoseId targetPose,
        SamusPoseId sourcePose,
        int frameCounter,
        out int centerAdjustment)
    {
        LargerPoseCollisionOutcome outcome = samus.ResolveLargerPoseCollision(
            terrain,
            targetPose,
            frameCounter,
            out centerAdjustment);
        
        if (outcome == LargerPoseCollisionOutcome.CrouchFallback)
        {
            samus.ApplyPoseChangeCollisionCrouchFallback(sourcePose);
        }
        
        return outcome;
    }

    /// <summary>
    /// Stop running while falling without a pose transition: cancel running
    /// momentum in the current facing and clear the extra run speed.
    /// </summary>
    public static void StopRunWhenFallingWithoutTransition(SamusState samus)
    {
        // Momentum is cancelled in the facing read from the current pose, and extra run speed is
        // reset to default while the pose itself stays unchanged.
        samus.HorizontalSpeed.CancelRunningMomentum(samus.ReadFacingDirection());
        samus.HorizontalSpeed.ExtraRunSpeed = default;
    }
}
