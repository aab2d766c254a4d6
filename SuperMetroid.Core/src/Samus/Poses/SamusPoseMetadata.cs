/*
 * Answers questions about Samus's poses (facing, movement type, aim, collision radius and family
 * membership) by reading per-pose traits from SamusPoseTraits or from frozen sets built once from
 * SamusPoseFamilyDefinitions. Most left-facing family checks mirror the pose through
 * SamusPoseMirror and reuse the right-facing test. It also applies pose setups that rewrite
 * SamusState directly: the suit-dependent forward-facing pose used at the Zebes start and on
 * elevators, and pose changes that refresh collision radii. Bomb jumps run in two steps:
 * PublishBombJumpDirection records a request, then TrySetupPublishedBombJump drops requests the
 * current movement type turns down and otherwise dispatches on that movement type's
 * SamusBombJumpSetup through a lazily built table. Each path that returns true has first gone
 * through ArmPublishedBombJump.
 */
using System;
using System.Collections.Frozen;
using System.Collections.Generic;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Poses;

internal static partial class SamusPoseMetadata
{
    /// <summary>
    /// These sets and the dictionary below are built once, when the type initializes, from the
    /// family definitions. Membership tests against them do not consult SamusPoseTraits at all.
    /// </summary>
    private static readonly FrozenSet<SamusPoseId> XrayCrouchingPoses = SamusPoseFamilyDefinitions.XrayCrouchingPoses.ToFrozenSet();

    private static readonly FrozenSet<SamusPoseId> MorphingTransitionPoses = SamusPoseFamilyDefinitions.MorphingTransitionPoses.ToFrozenSet();

    private static readonly FrozenSet<SamusPoseId> ShinesparkPoses = SamusPoseFamilyDefinitions.ShinesparkPoses.ToFrozenSet();

    private static readonly FrozenSet<SamusPoseId> ElevatorArmingPoses = SamusPoseFamilyDefinitions.ElevatorArmingPoses.ToFrozenSet();

    /// <summary>
    /// A pose with no entry here gets AnsweredBeyondTransitions from PostureTransitionAdmission, so
    /// only poses with a finer rule need to appear.
    /// </summary>
    private static readonly FrozenDictionary<SamusPoseId, SamusPostureTransitionAdmission> PostureTransitionAdmissions = SamusPoseFamilyDefinitions.PostureTransitionAdmissions.ToFrozenDictionary();

    public static bool IsShinesparkPose(SamusPoseId pose) =>
        ShinesparkPoses.Contains(pose);

    public static bool ArmsElevator(SamusPoseId pose) =>
        ElevatorArmingPoses.Contains(pose);

    /// <summary>Reports whether Samus may take a posture transition admitted finely for this pose.</summary>
    public static SamusPostureTransitionAdmission PostureTransitionAdmission(SamusPoseId pose) =>
        PostureTransitionAdmissions.TryGetValue(pose, out var admission)
            ? admission
            : SamusPostureTransitionAdmission.AnsweredBeyondTransitions;

    /// <summary>
    /// Refreshes the radii for whatever pose Samus already holds. The Draygon and forward-jump
    /// paths call it right after ChangePose so that Radius matches the new pose.
    /// </summary>
    public static void RefreshCollisionRadii(this SamusState samus) => RefreshCollisionRadii(samus, samus.Pose);

    /// <summary>Restores a pose's native collision radii.</summary>
    internal static void RefreshCollisionRadii(SamusState samus, SamusPoseId pose)
    {
        // The X radius is fixed at 5 pixels for every pose; only the Y radius comes from the
        // pose's traits.
        samus.Kinematics.Radius = new Extent16<RoomPixels>(
            5,
            ReadPoseYRadius(pose));
    }

    /// <summary>Reads the vertical collision radius the registry assigns to a pose.</summary>
    public static int ReadPoseYRadius(SamusPoseId pose) => SamusPoseTraits.Of(pose).VerticalRadius;

    /// <summary>Names the direction Samus faces in a current pose.</summary>
    public static SamusFacingDirection ReadFacingDirection(this SamusState samus) => ReadFacingDirection(samus.InitializedPose);

    /// <summary>Names the direction Samus faces in a pose, independent of a body's state.</summary>
    public static SamusFacingDirection ReadFacingDirection(this SamusPoseId pose) => SamusPoseTraits.Of(pose).Facing;

    /// <summary>Reports whether Samus currently faces a direction.</summary>
    public static bool IsFacing(this SamusState samus, SamusFacingDirection direction) => ReadFacingDirection(samus) == direction;

    public static bool IsFacingLeft(SamusPoseId pose) => ReadFacingDirection(pose) == SamusFacingDirection.Left;

    /// <summary>
    /// Matches either facing, because only the movement type is compared.
    /// </summary>
    private static bool Moves(SamusPoseId pose, SamusMovementType movement) => ReadMovementType(pose) == movement;

    /// <summary>
    /// Reads the trait record once and tests facing and movement against that same record.
    /// </summary>
    private static bool FacesAndMoves(SamusPoseId pose, SamusFacingDirection facing, SamusMovementType movement)
    {
        var traits = SamusPoseTraits.Of(pose);
        return traits.Facing == facing && traits.Movement == movement;
    }

    /// <summary>Lets a caller ask pose questions of the pose Samus is already in.</summary>
    public static SamusMovementType ReadMovementType(this SamusState samus) => ReadMovementType(samus.InitializedPose);

    /// <summary>Names the body state a pose belongs to.</summary>
    public static SamusMovementType ReadMovementType(this SamusPoseId pose) => SamusPoseTraits.Of(pose).Movement;

    /// <summary>
    /// Keys off Pose, whereas the facing and movement readers key off InitializedPose.
    /// </summary>
    public static SamusNoInputPose ReadNoInputPose(SamusState samus) => SamusPoseTraits.Of(samus.Pose).NoInput;

    /// <summary>Reads the aim Samus's current pose carries.</summary>
    public static SamusPoseAim ReadAim(this SamusState samus) => ReadAim(samus.Pose);

    /// <summary>Names the shot direction Samus points in a current pose, or <c>null</c> when she points at nothing.</summary>
    public static SamusProjectileDirection? ReadAimDirection(this SamusState samus) =>
        ReadAim(samus) is SamusPoseAim.Aiming aiming ? aiming.Direction : null;

    /// <summary>Reads the aim a pose carries.</summary>
    public static SamusPoseAim ReadAim(SamusPoseId pose) => SamusPoseTraits.Of(pose).Aim;

    /// <summary>Looks up the art origin for the state's current pose key.</summary>
    public static int ReadArtOrigin(SamusState samus) => samus.Presentation.Artwork.ArtOrigin(samus.Pose);

    /// <summary>Reports whether Samus's current pose sits in a named runtime pose family.</summary>
    public static bool IsRightFacingStandingPose(SamusPoseId pose) => SamusPoseTraits.IsIn(pose, SamusPoseFamily.RightFacingStanding);
    /// <summary>
    /// A left pose matches exactly when its mirrored pose is in the right-facing standing family,
    /// so only the right-facing family is consulted.
    /// </summary>
    public static bool IsLeftFacingStandingPose(SamusPoseId pose) => IsRightFacingStandingPose(SamusPoseMirror.Of(pose));

    /// <summary>Reports whether Samus's current pose occupies a forward-facing runtime pose family.</summary>
    public static bool IsForwardFacingPose(SamusPoseId pose) => SamusPoseTraits.IsIn(pose, SamusPoseFamily.ForwardFacing);

    /// <summary>Selects Zebes' suit-appropriate forward-facing start pose.</summary>
    private static SamusPoseId ForwardFacingPose(SamusState samus) =>
        samus.EquippedItems.HasAny(SamusEquipmentFlags.VariaSuit | SamusEquipmentFlags.GravitySuit)
            ? SamusPoseId.ForwardFacingSuitedPose
            : SamusPoseId.ForwardFacingPowerSuitPose;

    /// <summary>
    /// Only changes the pose. Unlike ApplyForwardFacingPoseSetup, it commits no pose history, does
    /// not move Samus and leaves speeds as they were.
    /// </summary>
    public static void ApplyZebesStartPoseSetup(SamusState samus)
    {
        samus.ChangePose(ForwardFacingPose(samus));
    }

    /// <summary>
    /// Runs the full forward-facing setup first. It then hands movement over to the elevator,
    /// clears both the Shinespark and Crystal Flash pose input locks, and finally locks the player
    /// out.
    /// </summary>
    public static void SetupForElevator(SamusState samus)
    {
        ApplyForwardFacingPoseSetup(samus);

        SamusMovementHandOver.ToElevator(samus);
        samus.InputSnapshot.ShinesparkPoseInputLocked = false;
        samus.InputSnapshot.CrystalFlashPoseInputLocked = false;
        samus.Control.LockOutPlayer();
    }

    public static void ApplyForwardFacingPoseSetup(SamusState samus)
    {
        samus.ChangePose(ForwardFacingPose(samus));
        // Commits history straight after the change, so the forward-facing pose is what gets
        // recorded.
        samus.CommitPoseHistory();

        // Compares the radius Kinematics already holds, since this method does not refresh radii
        // itself. When that radius is not 24, Y drops by 3 and the previous Y is overwritten to
        // match. For example, a whole Y of 200 becomes 197, and the previous Y is also set to 197.
        if (samus.Kinematics.Radius.Y != 24)
        {
            samus.Kinematics.Position -= new Offset16<RoomPixels>(0, 3);
            samus.WritePreviousYPosition(samus.Kinematics.Position.Y.Whole);
        }

        // Clears both speed components, restarts acceleration in Accelerating mode, stops vertical
        // motion and discards any morph-ball bounce, so the new pose starts from rest.
        samus.HorizontalSpeed.ExtraRunSpeed = default;
        samus.HorizontalSpeed.BaseSpeed = default;
        samus.HorizontalSpeed.AccelerationMode = SamusAccelerationMode.Accelerating;
        samus.Kinematics.VerticalVelocity = SamusVerticalVelocity.Still;
        samus.MorphBallBounceState = null;
    }

    public static bool IsRightFacingRunningPose(SamusPoseId pose) =>
        FacesAndMoves(pose, SamusFacingDirection.Right, SamusMovementType.Running);
    public static bool IsLeftFacingRunningPose(SamusPoseId pose) =>
        FacesAndMoves(pose, SamusFacingDirection.Left, SamusMovementType.Running);
    /// <summary>
    /// Tested on the mirrored pose against the right-facing moonwalk family. IsMoonwalkingPose
    /// below instead matches both facings by movement type.
    /// </summary>
    public static bool IsMoonwalkingFacingLeftPose(SamusPoseId pose) => IsMoonwalkingFacingRightPose(SamusPoseMirror.Of(pose));
    public static bool IsMoonwalkingFacingRightPose(SamusPoseId pose) => SamusPoseTraits.IsIn(pose, SamusPoseFamily.MoonwalkingFacingRight);
    public static bool IsMoonwalkingPose(SamusPoseId pose) => Moves(pose, SamusMovementType.Moonwalking);

    /// <summary>
    /// Radii are refreshed from samus.Pose after the change, so they follow targetPose.
    /// </summary>
    public static void ApplyDraygonGrabbedPoseChange(SamusState samus, SamusPoseId targetPose)
    {
        samus.ChangePose(targetPose);
        RefreshCollisionRadii(samus);
    }

    public static bool IsMoonwalkTurnToSpinJumpPose(SamusPoseId pose) =>
        SamusPoseTraits.IsIn(pose, SamusPoseFamily.MoonwalkTurnToSpinJump);

    public static bool IsRightFacingRanIntoWallPose(SamusPoseId pose) =>
        FacesAndMoves(pose, SamusFacingDirection.Right, SamusMovementType.RanIntoWall);

    public static bool IsLeftFacingRanIntoWallPose(SamusPoseId pose) =>
        FacesAndMoves(pose, SamusFacingDirection.Left, SamusMovementType.RanIntoWall);

    public static bool IsRanIntoWallPose(SamusPoseId pose) => Moves(pose, SamusMovementType.RanIntoWall);

    public static bool IsRightFacingAimedLandingPose(SamusPoseId pose) => SamusPoseTraits.IsIn(pose, SamusPoseFamily.RightFacingAimedLanding);

    /// <summary>
    /// Aimed landings count as landings. The left-facing check mirrors this combined test, and
    /// IsLandingPose joins both facings.
    /// </summary>
    public static bool IsRightFacingLandingPose(SamusPoseId pose) =>
        SamusPoseTraits.IsIn(pose, SamusPoseFamily.RightFacingLanding) || IsRightFacingAimedLandingPose(pose);

    public static bool IsLeftFacingLandingPose(SamusPoseId pose) => IsRightFacingLandingPose(SamusPoseMirror.Of(pose));

    public static bool IsLandingPose(SamusPoseId pose) => IsRightFacingLandingPose(pose) || IsLeftFacingLandingPose(pose);

    public static bool IsRightFacingCrouchingPose(SamusPoseId pose) => SamusPoseTraits.IsIn(pose, SamusPoseFamily.RightFacingCrouching);
    public static bool IsLeftFacingCrouchingPose(SamusPoseId pose) => IsRightFacingCrouchingPose(SamusPoseMirror.Of(pose));
    /// <summary>
    /// These two checks read frozen sets from SamusPoseFamilyDefinitions rather than
    /// SamusPoseTraits families.
    /// </summary>
    public static bool IsXrayCrouchingPose(SamusPoseId pose) => XrayCrouchingPoses.Contains(pose);
    public static bool IsMorphingTransitionPose(SamusPoseId pose) => MorphingTransitionPoses.Contains(pose);

    /// <summary>
    /// True for standing, landing, running, crouching, moonwalking, knockback and ran-into-wall
    /// poses. The moonwalking, knockback and ran-into-wall checks cover both facings without
    /// mirroring.
    /// </summary>
    public static bool WalksOffFloor(SamusPoseId pose) =>
        IsRightFacingStandingPose(pose) || IsLeftFacingStandingPose(pose) || IsLandingPose(pose) ||
        IsRightFacingRunningPose(pose) || IsLeftFacingRunningPose(pose) || IsMoonwalkingPose(pose) || IsKnockbackPose(pose) || IsRanIntoWallPose(pose) ||
        IsRightFacingCrouchingPose(pose) || IsLeftFacingCrouchingPose(pose);
    public static bool IsAimedCrouchingTurnPose(SamusPoseId pose) => SamusPoseTraits.IsIn(pose, SamusPoseFamily.AimedCrouchingTurn);
    public static bool IsJumpingTurnPose(SamusPoseId pose) => SamusPoseTraits.IsIn(pose, SamusPoseFamily.JumpingTurn);
    public static bool IsFallingTurnPose(SamusPoseId pose) => SamusPoseTraits.IsIn(pose, SamusPoseFamily.FallingTurn);
    /// <summary>
    /// True for a pose in either the jumping-turn family or the falling-turn family.
    /// </summary>
    public static bool IsAerialTurnPose(SamusPoseId pose) => IsJumpingTurnPose(pose) || IsFallingTurnPose(pose);
    public static bool IsDrainedPose(SamusPoseId pose) => SamusPoseTraits.IsIn(pose, SamusPoseFamily.Drained);
    /// <summary>
    /// Like the other movement-type checks here, this one matches both facings.
    /// </summary>
    public static bool IsWallJumpPose(this SamusPoseId pose) => Moves(pose, SamusMovementType.WallJumping);
    public static bool IsSpinJumpPose(SamusPoseId pose) => Moves(pose, SamusMovementType.SpinJumping);
    public static bool IsKnockbackPose(SamusPoseId pose) => SamusPoseTraits.IsIn(pose, SamusPoseFamily.Knockback);
    public static bool IsDamageBoostPose(SamusPoseId pose) => Moves(pose, SamusMovementType.DamageBoost);

    /// <summary>Checks whether a pose is one of Samus's jump-transition poses.</summary>
    public static bool IsJumpTransitionPose(SamusPoseId pose) => SamusPoseTraits.IsIn(pose, SamusPoseFamily.JumpTransition);

    /// <summary>Reports whether holding a direction while crouched with a stored shine begins a Shinespark of that direction.</summary>
    public static bool BeginsShinesparkFromStoredShine(this SamusPoseId pose) =>
        SamusPoseTraits.IsIn(pose, SamusPoseFamily.StoredShineShinesparkStart);

    public static bool IsScrewAttackPose(this SamusPoseId pose) => SamusPoseTraits.IsIn(pose, SamusPoseFamily.ScrewAttack);

    /// <summary>Reports whether Samus's current speed/pose state lets her break collision bomb blocks.</summary>
    public static bool BreaksCollisionBombBlocks(SamusState samus) =>
        samus.HorizontalSpeed.IsActivelySpeedBoosting || IsScrewAttackPose(samus.Pose) || IsShinesparkPose(samus.Pose);

    /// <summary>Checks whether the current pose is one of Samus's travelling space-jump poses.</summary>
    public static bool IsSpaceJumpPose(SamusPoseId pose) => SamusPoseTraits.IsIn(pose, SamusPoseFamily.SpaceJump);
    /// <summary>Checks whether the current pose is one of Samus's crouching-transition poses.</summary>
    public static bool IsCrouchingTransitionPose(SamusPoseId pose) => SamusPoseTraits.IsIn(pose, SamusPoseFamily.CrouchingTransition);
    /// <summary>Checks whether the current pose is one of Samus's grounded morph-ball poses.</summary>
    public static bool IsGroundedMorphBallPose(SamusPoseId pose) => SamusPoseTraits.IsIn(pose, SamusPoseFamily.GroundedMorphBall);
    /// <summary>Checks whether the current pose is one of Samus's airborne morph-ball poses.</summary>
    public static bool IsAirborneMorphBallPose(SamusPoseId pose) => SamusPoseTraits.IsIn(pose, SamusPoseFamily.AirborneMorphBall);
    /// <summary>Checks whether the current pose is one of Samus's grounded spring-ball poses.</summary>
    public static bool IsGroundedSpringBallPose(SamusPoseId pose) => SamusPoseTraits.IsIn(pose, SamusPoseFamily.GroundedSpringBall);
    /// <summary>Checks whether the current pose is one of Samus's airborne spring-ball poses.</summary>
    public static bool IsAirborneSpringBallPose(SamusPoseId pose) => SamusPoseTraits.IsIn(pose, SamusPoseFamily.AirborneSpringBall);
    /// <summary>
    /// Joins the grounded and airborne morph-ball and spring-ball families. The morphing transition
    /// poses are tested separately.
    /// </summary>
    public static bool IsStableBallPose(SamusPoseId pose) =>
        IsGroundedMorphBallPose(pose) || IsAirborneMorphBallPose(pose) || IsGroundedSpringBallPose(pose) || IsAirborneSpringBallPose(pose);
    public static bool IsMorphTransitionPose(SamusPoseId pose) => SamusPoseTraits.IsIn(pose, SamusPoseFamily.MorphTransition);

    /// <summary>Records a jump directed by a bomb's blast.</summary>
    public static void PublishBombJumpDirection(SamusState samus, SamusBombJumpDirection direction) =>
        samus.BombJump = SamusBombJump.FromBlast(direction);

    /// <summary>Lets a published bomb jump expire when Samus's pose turns it down; yields whether it expired.</summary>
    public static bool RejectUnsupportedPublishedBombJump(SamusState samus, bool timeIsFrozen)
    {
        // Only a request still awaiting pose handling is considered. A null BombJump, or one not
        // awaiting handling, returns false and is left unchanged.
        if (samus.BombJump is not { AwaitsPoseHandling: true })
        {
            return false;
        }

        var setup = BombJumpSetupOf(samus);
        // The request expires when the movement type's setup is TurnedDown, or when it is
        // ForwardJumpUnlessTimeFrozen while time is frozen. For example,
        // ForwardJumpUnlessTimeFrozen with timeIsFrozen false keeps the request and returns false;
        // with timeIsFrozen true it clears BombJump and returns true.
        var expired = setup == SamusBombJumpSetup.TurnedDown
            || (timeIsFrozen && setup == SamusBombJumpSetup.ForwardJumpUnlessTimeFrozen);

        if (expired)
        {
            samus.BombJump = null;
        }

        return expired;
    }

    /// <summary>
    /// Maps each setup kind to its routine. The table is built on first read through the field
    /// keyword with ??= and reused afterward. Both forward-jump kinds share one routine, because
    /// time-frozen rejection has already run before the table is read. TurnedDown throws because
    /// TrySetupPublishedBombJump drops those requests before the lookup.
    /// </summary>
    private static IdentityTable<SamusBombJumpSetup, Func<SamusState, SamusBombJump, SamusTerrain, int, GameplayAction, SamusMovementType, bool>> TrySetupPublishedBombJumpForSamusBombJumpSetup
    {
        get => field ??= new(new Dictionary<SamusBombJumpSetup, Func<SamusState, SamusBombJump, SamusTerrain, int, GameplayAction, SamusMovementType, bool>>
        {
            [SamusBombJumpSetup.ForwardJump] = static (samus, published, terrain, frameCounter, controllerNewInput, movementType) =>
                TrySetupPublishedBombJumpForSamusBombJumpSetupForwardJump(samus, published, terrain, frameCounter, controllerNewInput, movementType),

            [SamusBombJumpSetup.ForwardJumpUnlessTimeFrozen] = static (samus, published, terrain, frameCounter, controllerNewInput, movementType) =>
                TrySetupPublishedBombJumpForSamusBombJumpSetupForwardJump(samus, published, terrain, frameCounter, controllerNewInput, movementType),

            [SamusBombJumpSetup.KeepPose] = static (samus, published, terrain, frameCounter, controllerNewInput, movementType) =>
            {
                // KeepPose arms the jump without changing the pose and always reports success.
                ArmPublishedBombJump(samus, published);
                return true;
            },

            [SamusBombJumpSetup.TurnedDown] = static (samus, published, terrain, frameCounter, controllerNewInput, movementType) =>
                throw new InvalidOperationException($"Bomb-jump setup reached a turned-down request for pose {samus.Pose}, which its rejection drops."),
        });
    }

    /// <summary>
    /// Moves Samus into the normal forward jump on her current side and then arms the bomb jump. It
    /// returns false when the jump pose does not fit.
    /// </summary>
    private static bool TrySetupPublishedBombJumpForSamusBombJumpSetupForwardJump(
        SamusState samus,
        SamusBombJump published,
        SamusTerrain terrain,
        int frameCounter,
        GameplayAction controllerNewInput,
        SamusMovementType movementType)
    {
        var currentPose = samus.Pose;
        // Any facing other than Left selects the right-facing jump pose.
        var targetPose = ReadFacingDirection(samus) == SamusFacingDirection.Left
            ? SamusPoseId.NormalJumpForwardLeftPose
            : SamusPoseId.NormalJumpForwardRightPose;

        // The larger jump pose is tested against terrain first. On any outcome other than Fits,
        // this routine neither arms nor clears BombJump. CrouchFallback also applies the crouch
        // fallback using the pose held before the attempt.
        var outcome = samus.ResolveLargerPoseCollision(terrain, targetPose, frameCounter, out var heightExtension);
        if (outcome != LargerPoseCollisionOutcome.Fits)
        {
            if (outcome == LargerPoseCollisionOutcome.CrouchFallback)
            {
                samus.ApplyPoseChangeCollisionCrouchFallback(currentPose);
            }
            return false;
        }

        // The height extension from the collision check is added to the whole Y before the pose
        // changes; for example, a whole Y of 100 with an extension of 2 becomes 102.
        samus.Kinematics.Position = samus.Kinematics.Position.WithWholeY(samus.Kinematics.Position.Y.Whole + heightExtension);
        samus.ChangePose(targetPose);
        // Radii are refreshed after ChangePose so the jump pose's Y radius is in place before the
        // jump is initialized.
        RefreshCollisionRadii(samus);
        // Uses the movement type read before the pose change, so the initializer sees where Samus
        // came from.
        SamusAerialPoseTransitions.InitializeInstalledNormalJumpPose(samus, movementType, controllerNewInput);
        // Coming out of a wall jump with Screw Attack equipped also triggers the suit-shade colour
        // step.
        if (movementType == SamusMovementType.WallJumping
            && samus.EquippedItems.HasAny(SamusEquipmentFlags.ScrewAttack))
        {
            samus.HorizontalSpeed.ShowSuitShadeAtColourStep();
        }
        ArmPublishedBombJump(samus, published);
        return true;
    }

    public static bool TrySetupPublishedBombJump(SamusState samus, SamusTerrain terrain, bool timeIsFrozen, int frameCounter, GameplayAction controllerNewInput)
    {
        // Terrain is checked up front, even though only the forward-jump routine uses it.
        Ensure.NotNull(terrain, nameof(terrain));

        // Rejection runs first and may clear BombJump. The pattern then checks AwaitsPoseHandling
        // again and captures the request as published. The method returns false when nothing was
        // pending or the request has just expired.
        if (RejectUnsupportedPublishedBombJump(samus, timeIsFrozen) || samus.BombJump is not { AwaitsPoseHandling: true } published)
        {
            return false;
        }
        // Movement type is read here, before any pose change, and passed on to the chosen routine.
        var movementType = ReadMovementType(samus);

        // Nothing has changed the pose since rejection, so the setup read here matches the one
        // rejection saw, and TurnedDown never reaches the table.
        return TrySetupPublishedBombJumpForSamusBombJumpSetup[BombJumpSetupOf(samus)]
            .Invoke(samus, published, terrain, frameCounter, controllerNewInput, movementType);
    }

    private static SamusBombJumpSetup BombJumpSetupOf(SamusState samus)
    {
        var movementType = ReadMovementType(samus);
        // The bomb-jump setup is a property of the movement type, not of the individual pose.
        return SamusMovementTypeDefinitions.Movements[movementType].BombJump;
    }

    /// <summary>Stages a published bomb jump and strips the control pose back to a jump.</summary>
    internal static void ArmPublishedBombJump(SamusState samus, SamusBombJump published)
    {
        // Hands movement over to the bomb jump and clears both pose input locks. It then replaces
        // the published request with its armed form, starts the Starting phase and sets the
        // bomb-jump pose input lock.
        SamusMovementHandOver.ToBombJump(samus);
        samus.InputSnapshot.ShinesparkPoseInputLocked = false;
        samus.InputSnapshot.CrystalFlashPoseInputLocked = false;
        samus.BombJump = published.Arm();
        samus.BombJumpPhase = SamusBombJumpPhase.Starting;
        samus.BombJumpPoseInputLocked = true;
    }

    /// <summary>Reports whether a pose is a facing-left normal jump.</summary>
    public static bool IsLeftFacingNormalJumpPose(SamusPoseId pose) =>
        FacesAndMoves(pose, SamusFacingDirection.Left, SamusMovementType.NormalJumping);

    /// <summary>Checks whether a pose is one of Samus's compact aerial poses.</summary>
    public static bool IsCompactAerialPose(SamusPoseId pose) => SamusPoseTraits.IsIn(pose, SamusPoseFamily.CompactAerial);
}
