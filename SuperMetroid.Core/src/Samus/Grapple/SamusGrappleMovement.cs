using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// The grapple beam's life, frame by frame: fired from the arm cannon along Samus's aim, it
/// extends until it meets a grapple block or an enemy that lets it attach, or until it is let go,
/// blocked or at its full length. Attached, Samus hangs locked in place or swings on the rope;
/// letting go of the grapple button drops or flings her.
/// </summary>
internal static partial class SamusGrappleMovement
{
    /// <summary>
    /// The angle of a room offset, a quarter turn per right angle clockwise from straight up:
    /// up is zero, right a quarter turn, down a half turn and left three quarters.
    /// </summary>
    internal static RotationAngle CalculateAngleFromXY(Offset16<RoomPixels> offset)
    {
        if (offset.X == 0 && offset.Y == 0)
        {
            return RotationAngle.Zero;
        }

        double turn = Math.Atan2(offset.X, -offset.Y) / (2 * Math.PI);
        return RotationAngle.WrappedSteps((int)Math.Round(turn * RotationAngle.StepsPerTurn));
    }

    /// <summary>Fires the beam along Samus's aim, unless her movement cancels firing or she aims nowhere.</summary>
    internal static void BeginFiring(SamusState samus, GameplayAction controllerInput)
    {
        Ensure.NotNull(samus);
        SamusGrappleState grapple = samus.Grapple;
        SamusMovementType movement = SamusPoseMetadata.ReadMovementType(samus);
        if (grapple.Phase != GrapplePhase.Inactive
            || GrappleConnections.CancelsFiring(movement)
            || samus.ReadAimDirection() is not { } aim)
        {
            return;
        }

        GrappleLaunchDefinition launch = GrappleFiring.Launch(aim);
        grapple.Phase = GrapplePhase.Firing;
        grapple.FireDirection = aim;
        grapple.ExtensionVelocity = launch.Velocity;
        grapple.Angle = launch.Angle;
        grapple.MirroredAngle = launch.Angle;
        grapple.OriginOffset = GrappleFiring.Origin(aim, running: movement == SamusMovementType.Running);
        SettleFiringOrigins(samus);
        grapple.Anchor = grapple.RopeStart;
        grapple.EndpointOffset = FixedVector<RoomPixels>.Zero;
        grapple.RopeLength = 0;
        grapple.RopeLengthDelta = 0;
        grapple.AngularVelocity = AngularSpeed.Zero;
        grapple.JumpImpulse = AngularSpeed.Zero;
        grapple.DirectionInputAcceleration = AngularSpeed.Zero;
        grapple.ValidatedAnchor = null;
        grapple.ScrollCameraOrdinarily();
        grapple.PoseChangeAutoFireTimer = UpdateCountdown.For(GrappleBeamDefinitions.Firing.PoseChangeAutoFireFrames);
        SamusGrappleBeamDrawing.InitializeBeamAnimation(grapple);
        samus.AudioRequests.QueueSound(GrappleBeamDefinitions.Sounds.Fire.SoundEffect, GrappleBeamDefinitions.Sounds.Fire.Priority);
    }

    /// <summary>
    /// One frame of the beam's flight. Samus keeps moving meanwhile, and the beam keeps leaving
    /// her arm cannon.
    /// </summary>
    internal static GrappleMovementResult StepFiring(
        SamusTerrain terrain,
        SamusState samus,
        GameplayAction controllerInput,
        Func<Position16<RoomPixels>, GrappleEnemyCollision?> resolveEndpoint)
    {
        Ensure.NotNull(terrain);
        Ensure.NotNull(samus);
        Ensure.NotNull(resolveEndpoint);
        SamusGrappleState grapple = samus.Grapple;
        if ((controllerInput & GameplayAction.Grapple) == 0
            || GrappleConnections.CancelsFiring(SamusPoseMetadata.ReadMovementType(samus)))
        {
            return Cancel(grapple, GrapplePhase.CancelPending);
        }

        SettleFiringOrigins(samus);
        grapple.EndpointOffset += new FixedVector<RoomPixels>(
            grapple.ExtensionVelocity.X.ToSixteenSixteenDelta(), grapple.ExtensionVelocity.Y.ToSixteenSixteenDelta());
        grapple.RopeLength = Math.Min(
            grapple.RopeLength + GrappleBeamDefinitions.Physics.FiringExtension, GrappleBeamDefinitions.Physics.LongestRopeLength);
        grapple.Anchor = grapple.RopeStart + grapple.EndpointOffset.Whole;

        if (resolveEndpoint(grapple.Anchor) is { } enemy)
        {
            if (enemy.Attaches)
            {
                grapple.Anchor = enemy.Anchor;
                return Connect(samus, GrappleAnchorKind.Enemy);
            }

            if (enemy.Reaction == GrappleEnemyReaction.Damage)
            {
                HurtByEnemy(samus, enemy);
                return Cancel(grapple, GrapplePhase.CancelPending);
            }

            if (enemy.Reaction == GrappleEnemyReaction.Cancel)
            {
                return Cancel(grapple, GrapplePhase.CancelPending);
            }
        }

        switch (ReactAtEndpoint(terrain, samus, grapple.Anchor))
        {
            case GrappleBlockReaction.Connects:
                BreakBreakableAnchor(terrain, grapple.Anchor);
                return Connect(samus, GrappleAnchorKind.Block);
            case GrappleBlockReaction.Solid:
                return Cancel(grapple, GrapplePhase.CancelPending);
        }

        return grapple.RopeLength >= GrappleBeamDefinitions.Physics.FiringCancelLength
            ? Cancel(grapple, GrapplePhase.CancelPending)
            : new GrappleMovementResult(grapple.Phase, OwnsMovement: false);
    }

    /// <summary>
    /// Ends a cancelled beam. One let go from a connected pose drops Samus into the standing or
    /// crouching pose of her aim.
    /// </summary>
    internal static GrappleMovementResult CompleteFiringCancellation(RoomLevelData level, SamusState samus)
    {
        Ensure.NotNull(level);
        SamusGrappleState grapple = Ensure.NotNull(samus).Grapple;
        bool fromConnectedPose = grapple.Phase == GrapplePhase.CancelPendingFromConnectedPose;
        Stop(samus);
        SamusPoseId? drop = fromConnectedPose
            ? GrappleConnections.DroppedPose(grapple.FireDirection, compact: IsCrouchingConnection(samus.Pose))
            : null;
        return new GrappleMovementResult(grapple.Phase, OwnsMovement: fromConnectedPose, PendingDropPose: drop);
    }

    /// <summary>
    /// One frame of a connected grapple. Locked in place, Samus stays put until the button is let
    /// go or the anchor gives way. Swinging, the rope and direction input, gravity and any jump
    /// impulse turn the pendulum, the rope meeting terrain bounces it, and Samus hangs from its end;
    /// letting go flings her off at the swing's speed, or sets her on her feet where she touches
    /// the floor.
    /// </summary>
    internal static GrappleMovementResult Step(
        SamusTerrain terrain,
        SamusState samus,
        GameplayAction controllerInput,
        GameplayAction controllerNewInput,
        Func<Position16<RoomPixels>, GrappleEnemyCollision?> resolveEndpoint)
    {
        Ensure.NotNull(terrain);
        Ensure.NotNull(samus);
        Ensure.NotNull(resolveEndpoint);
        SamusGrappleState grapple = samus.Grapple;
        bool held = (controllerInput & GameplayAction.Grapple) != 0;
        bool supported = grapple.ValidatedAnchor == GrappleAnchorKind.Enemy
            || ReactAtEndpoint(terrain, samus, grapple.Anchor).Collides();

        switch (grapple.Phase)
        {
            case GrapplePhase.ConnectedLocked:
                if (!held || !supported)
                {
                    return Cancel(grapple, GrapplePhase.CancelPendingFromConnectedPose, ownsMovement: true);
                }

                samus.Kinematics.VerticalVelocity = SamusVerticalVelocity.Still;
                SettleFiringOrigins(samus);
                return new GrappleMovementResult(grapple.Phase);

            case GrapplePhase.ConnectedSwinging:
                if (!held || !supported)
                {
                    return Release(terrain, samus);
                }

                Position16<RoomPixels> previous = samus.Position.Whole;
                SamusGrappleSwing.ApplyRopeAndDirectionInput(grapple, controllerInput, controllerNewInput);
                SamusGrappleSwing.ApplyRopeLengthDelta(terrain.Level, samus, grapple);
                SamusGrappleSwing.CalculateGravity(grapple);
                SamusGrappleSwing.IntegrateAngularVelocity(grapple);
                SamusGrappleSwing.ApplyJumpImpulse(grapple, controllerNewInput);
                SamusGrappleSwing.AdvanceAngleWithTerrainCollision(terrain.Level, samus, grapple);
                SamusGrappleSwing.PositionSamusFromPendulum(samus, grapple);
                return new GrappleMovementResult(grapple.Phase, CameraPrevious: Lagging(previous, samus.Position.Whole));

            default:
                // The release tail: the beam has been let go and is taken down.
                grapple.Phase = GrapplePhase.Inactive;
                return new GrappleMovementResult(grapple.Phase, OwnsMovement: false);
        }
    }

    /// <summary>Installs the pose Samus is flung off the swing in, under the gravity of her medium.</summary>
    internal static void ApplyReleasePose(SamusState samus, SamusPoseId releasePose)
    {
        Ensure.NotNull(samus);
        samus.ChangePose(releasePose.IsIn(SamusPoseFamily.GenericSpinJump)
            ? SamusAerialPoseTransitions.SelectEquippedSpinPose(samus, releasePose.ReadFacingDirection())
            : releasePose);
        samus.RefreshCollisionRadii();
        SamusAerialMovement.ConfigureEnvironmentGravity(samus);
    }

    /// <summary>
    /// Installs the connection's pose. A swing starts hanging from the anchor at the angle of the
    /// rope and places Samus at its end; a locked connection holds her where she is. Returns her
    /// centre once connected.
    /// </summary>
    internal static Position16<RoomPixels> ApplyPendingConnectionPose(SamusState samus, GrapplePendingConnection connection)
    {
        Ensure.NotNull(samus);
        SamusGrappleState grapple = samus.Grapple;
        samus.ChangePose(connection.Pose);
        samus.RefreshCollisionRadii();
        samus.Kinematics.VerticalVelocity = SamusVerticalVelocity.Still;
        samus.HorizontalSpeed.ClearHorizontalVelocity();
        if (connection.Kind == GrappleConnectionKind.Swinging)
        {
            grapple.Angle = CalculateAngleFromXY(grapple.RopeStart - grapple.Anchor);
            grapple.MirroredAngle = grapple.Angle;
            grapple.AngularVelocity = AngularSpeed.Zero;
            grapple.CollisionBounceTimer = UpdateCountdown.Ended();
            SamusGrappleSwing.PositionSamusFromPendulum(samus, grapple);
        }
        else
        {
            SettleFiringOrigins(samus);
        }

        return samus.Position.Whole;
    }

    /// <summary>
    /// While the beam is fired or locked, its rope and flare leave from Samus's arm cannon where
    /// she now stands.
    /// </summary>
    internal static void SettleFiringOrigins(SamusState samus)
    {
        SamusGrappleState grapple = Ensure.NotNull(samus).Grapple;
        if (grapple.Phase is not (GrapplePhase.Firing or GrapplePhase.ConnectedLocked))
        {
            return;
        }

        grapple.RopeStart = samus.Position.Whole + grapple.OriginOffset;
        grapple.FlareOrigin = grapple.RopeStart;
    }

    /// <summary>Whether the grapple swings as one under water, at its submerged shares.</summary>
    internal static void RefreshLiquidPhysicsFlag(SamusState samus)
    {
        Ensure.NotNull(samus);
        samus.Grapple.Submerged = samus.LiquidPhysics.DetermineGrappleSubmersion(samus);
    }

    /// <summary>
    /// How the block at the beam's end meets it: grapple blocks (and the turret spikes, which hurt
    /// a little for it) take hold, other solid blocks stop it, and air lets it pass. Past the room
    /// it is stopped.
    /// </summary>
    internal static GrappleBlockReaction ReactAtEndpoint(SamusTerrain terrain, SamusState samus, Position16<RoomPixels> endpoint)
    {
        Ensure.NotNull(terrain);
        Ensure.NotNull(samus);
        RoomLevelData level = terrain.Level;
        RoomCollisionBlock block = level.GetCollisionBlockOrEdgeSolid(Position16<RoomPixels>
            .Of(TerrainScanEdges.Edge(endpoint.X), TerrainScanEdges.Edge(endpoint.Y)).ToRoomBlock());
        if (block.Position is null)
        {
            return GrappleBlockReaction.Solid;
        }

        if (level.GrappleBlockStoodFor(block) is not { } stood)
        {
            return GrappleBlockReaction.Passes;
        }

        block = stood.Block;
        switch (block.CollisionType)
        {
            case RoomCollisionType.GrappleBlock:
                return block.Behavior.Grapple is GrappleReaction.Rejected or GrappleReaction.UnrevealedAnchor
                    ? GrappleBlockReaction.Solid
                    : GrappleBlockReaction.Connects;
            case RoomCollisionType.SpikeBlock when block.Behavior.Spike is { } spike
                && SamusGrappleSpikeDefinitions.LatchingDamage.TryGetValue(spike, out EnergyAmount damage):
                samus.PeriodicDamage.Accumulate(damage);
                return GrappleBlockReaction.Connects;
            case RoomCollisionType.SpikeBlock when block.Behavior.Spike == SpikeReaction.HarmlessLetsGrappleThrough:
                return GrappleBlockReaction.Passes;
            default:
                return block.CollisionType.IsSolidKind() || block.CollisionType == RoomCollisionType.Slope
                    ? GrappleBlockReaction.Solid
                    : GrappleBlockReaction.Passes;
        }
    }

    private static GrappleMovementResult Connect(SamusState samus, GrappleAnchorKind anchor)
    {
        SamusGrappleState grapple = samus.Grapple;
        GrappleConnectionPolicy policy = IsCrouching(samus.Pose)
            ? GrappleConnectionPolicy.Crouching
            : samus.Kinematics.VerticalVelocity.HasNoDirection
                ? GrappleConnectionPolicy.Default
                : GrappleConnectionPolicy.MovingVertically;
        GrappleConnection connection = GrappleConnections.ResolveConnection(policy, grapple.FireDirection);
        grapple.ValidatedAnchor = anchor;
        grapple.Phase = connection.Kind == GrappleConnectionKind.Swinging
            ? GrapplePhase.ConnectedSwinging
            : GrapplePhase.ConnectedLocked;
        Offset16<RoomPixels> rope = grapple.Anchor - grapple.RopeStart;
        int length = (int)Math.Sqrt(rope.X * rope.X + rope.Y * rope.Y) + GrappleBeamDefinitions.Physics.InitialConnectionRetraction;
        if (length > GrappleBeamDefinitions.Connection.LongRope)
        {
            length -= GrappleBeamDefinitions.Connection.LongRopeShortening;
        }

        grapple.RopeLength = Math.Clamp(length, GrappleBeamDefinitions.Swing.ShortestRope, GrappleBeamDefinitions.Swing.LongestLetOutRope);
        grapple.RopeLengthDelta = 0;
        samus.AudioRequests.QueueSound(GrappleBeamDefinitions.Sounds.Attach.SoundEffect, GrappleBeamDefinitions.Sounds.Attach.Priority);
        return new GrappleMovementResult(
            grapple.Phase,
            PendingConnection: new GrapplePendingConnection(connection.Pose, connection.Kind, samus.Position.Whole));
    }

    /// <summary>
    /// Lets go of a swing: on the floor Samus stands up from the swing pose; otherwise the swing's
    /// speed flings her off, rising into a spin jump or falling.
    /// </summary>
    private static GrappleMovementResult Release(SamusTerrain terrain, SamusState samus)
    {
        SamusGrappleState grapple = samus.Grapple;
        grapple.ScrollCameraOrdinarily();
        samus.AudioRequests.QueueSound(GrappleBeamDefinitions.Sounds.Stop.SoundEffect, GrappleBeamDefinitions.Sounds.Stop.Priority);
        if (SamusGrappleDropDefinitions.StandingDrops.TryGetValue(samus.Pose, out SamusPoseId standing) && StandsOnFloor(terrain, samus))
        {
            grapple.Phase = GrapplePhase.Inactive;
            return new GrappleMovementResult(grapple.Phase, PendingDropPose: standing);
        }

        SamusGrappleSwing.PropelSamusFromSwing(samus, grapple);
        grapple.Phase = GrapplePhase.ReleaseFromSwing;
        grapple.ReleasedMovementActive = true;
        SamusEquippedSpinPoses spins = SamusPoseMetadata.IsFacingLeft(samus.Pose)
            ? SamusPoseFamilyDefinitions.SpinPosesFacingLeft
            : SamusPoseFamilyDefinitions.SpinPosesFacingRight;
        SamusPoseId releasePose = samus.Kinematics.VerticalVelocity.IsRising
            ? spins.Generic
            : SamusPoseMetadata.IsFacingLeft(samus.Pose) ? SamusPoseId.FallingLeftPose : SamusPoseId.FallingRightPose;
        return new GrappleMovementResult(grapple.Phase, PendingReleasePose: releasePose);
    }

    private static bool StandsOnFloor(SamusTerrain terrain, SamusState samus)
    {
        SamusKinematicsState probe = samus.Kinematics.CreateCollisionProbe();
        probe.Radius = probe.Radius.WithY(GrappleBeamDefinitions.Connection.StandingDropRadius);
        return SamusBlockCollision.MoveVertical(terrain, probe, samus, samus.Pose, new VerticalBlockMove
        {
            Displacement = SignedSixteenSixteen.OnePixel,
            ScanLeftToRight = true,
            IncludeSolidEnemies = false,
            Observes = true,
        }).Collided;
    }

    private static GrappleMovementResult Cancel(SamusGrappleState grapple, GrapplePhase pending, bool ownsMovement = false)
    {
        grapple.Phase = pending;
        return new GrappleMovementResult(grapple.Phase, OwnsMovement: ownsMovement);
    }

    private static void Stop(SamusState samus)
    {
        SamusGrappleState grapple = samus.Grapple;
        grapple.Phase = GrapplePhase.Inactive;
        grapple.ValidatedAnchor = null;
        grapple.RopeLength = 0;
        grapple.RopeLengthDelta = 0;
        grapple.ScrollCameraOrdinarily();
        samus.AudioRequests.QueueSound(GrappleBeamDefinitions.Sounds.Stop.SoundEffect, GrappleBeamDefinitions.Sounds.Stop.Priority);
    }

    /// <summary>A grappled enemy that hurts throws Samus off, away from it.</summary>
    private static void HurtByEnemy(SamusState samus, GrappleEnemyCollision enemy)
    {
        if (!samus.InvincibilityTimer.IsZero)
        {
            return;
        }

        SamusSuitDamage.Hurt(samus, enemy.EnemyDamage);
        samus.RequestKnockback(
            GrappleBeamDefinitions.Contact.HurtInvincibilityFrames,
            GrappleBeamDefinitions.Contact.HurtKnockbackFrames,
            samus.Position.X.Whole < enemy.Anchor.X
                ? KnockbackHorizontalDirection.TowardLowerX
                : KnockbackHorizontalDirection.TowardHigherX);
    }

    /// <summary>A breakable grapple block starts to give way once the beam takes hold of it.</summary>
    private static void BreakBreakableAnchor(SamusTerrain terrain, Position16<RoomPixels> anchor)
    {
        if (terrain is not RoomTerrain room)
        {
            return;
        }

        RoomLevelData level = room.Level;
        Position16<RoomBlocks> at = anchor.ToRoomBlock();
        if (level.Size.Contains(at) && level.GrappleBlockStoodFor(level.GetCollisionBlock(at)) is { } stood
            && stood.Block.Behavior.Grapple is GrappleReaction.RespawningBreakableAnchor or GrappleReaction.PermanentBreakableAnchor)
        {
            room.RoomObjects.BlockReactions.TrySpawnBreakableGrappleBlock(level, stood.Block.At, stood.Block.Behavior);
        }
    }

    /// <summary>The camera's previous point trails Samus by no more than the snap lag.</summary>
    private static Position16<RoomPixels> Lagging(Position16<RoomPixels> previous, Position16<RoomPixels> current)
    {
        int most = GrappleBeamDefinitions.Connection.MostSnapPreviousLag;
        return new Position16<RoomPixels>(
            Math.Clamp(previous.X, current.X - most, current.X + most),
            Math.Clamp(previous.Y, current.Y - most, current.Y + most));
    }

    private static bool IsCrouching(SamusPoseId pose) =>
        SamusPoseMetadata.IsRightFacingCrouchingPose(pose) || SamusPoseMetadata.IsLeftFacingCrouchingPose(pose);

    private static bool IsCrouchingConnection(SamusPoseId pose) =>
        pose is SamusPoseId.GrappleCrouchingRightPose or SamusPoseId.GrappleCrouchingDownRightPose
            or SamusPoseId.GrappleCrouchingLeftPose or SamusPoseId.GrappleCrouchingDownLeftPose;
}
