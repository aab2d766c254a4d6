using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus;

/// <summary>One-shot Samus shove triggered by Ceres Ridley.</summary>
/// <remarks>
/// <para>
/// The first step changes Samus into the ejection pose for her facing direction
/// and rebases her whole Y position for the new pose radius. The push direction
/// follows the horizontal half of the screen Samus is on.
/// </para>
/// <para>
/// Each later step moves Samus toward that side at her base horizontal speed and
/// lets her fall, up to the shove's falling speed. Hitting a wall ends the shove.
/// </para>
/// </remarks>
[StateGraph]
public sealed partial class SamusCeresRidleyEjectionState : IStateGraphNode
{
    ShoveStage stage = ShoveStage.Idle.Instance;

    /// <summary>Whether the ejection owns Samus as a momentum-canceling sequence.</summary>
    public bool IsActive => stage is not ShoveStage.Idle;

    /// <summary>Whether that sequence still owes its one-time pose change.</summary>
    public bool IsStarting => stage is ShoveStage.Starting;

    /// <summary>Starts the ejection pose transition before collision resolution.</summary>
    /// <param name="samus">The detected Samus state.</param>
    public void Request(SamusState samus)
    {
        Ensure.NotNull(samus, "samus");
        // Calling this during a shove restarts it from the pose change.
        stage = ShoveStage.Starting.Instance;
        SamusMovementHandOver.ToCeresRidleyEjection(samus);
    }

    internal void Step(
        SamusTerrain terrain,
        SamusState samus,
        int cameraX,
        int frameCounter)
    {
        Ensure.NotNull(terrain, "terrain");
        Ensure.NotNull(samus, "samus");
        // Callers must check IsActive first; stepping an idle shove is an error.
        if (stage is ShoveStage.Idle)
        {
            throw new System.InvalidOperationException("Ceres Ridley ejection is not active.");
        }

        // A non-pushing stage here can only be Starting: that step changes the pose, picks the
        // side and sets the fall speed, but moves nothing until the next step.
        var pushing = stage as ShoveStage.Pushing;
        if (pushing is null)
        {
            var facingLeft = SamusPoseMetadata.ReadFacingDirection(samus)
                == SamusFacingDirection.Left;
            samus.ChangePose(facingLeft
                ? SamusPoseId.KnockbackLeftPose
                : SamusPoseId.KnockbackRightPose);
            samus.CommitPoseHistory();

            // Rebase only the whole Y for the new pose radius; X and the
            // fractional remainder stay as they are.
            samus.Position = samus.Position.WithWholeY(
                samus.Position.Y.Whole - (SamusPoseMetadata.ReadPoseYRadius(samus.Pose)
                    - samus.Kinematics.Radius.Y));
            // Position relative to the camera decides the push side. Below 128 pushes left, 128 or
            // more pushes right; e.g. cameraX 300 with X 420 gives 120, so left.
            var relativeX = samus.Position.X.Whole - cameraX;
            stage = new ShoveStage.Pushing(
                relativeX < 128
                    ? HorizontalDirection.Left
                    : HorizontalDirection.Right);

            samus.Kinematics.VerticalVelocity = samus.Kinematics.VerticalVelocity.WithSpeed(
                SamusVerticalMotionDefinitions.CeresRidleyShoveFallingSpeed);
            return;
        }

        var horizontalSpeed = samus.HorizontalSpeed;
        // Speeds must be selected for the current medium before the base speed is computed from
        // them.
        horizontalSpeed.SelectSpeedsFor(samus.LiquidPhysics.DetermineMovementMedium(samus));
        var baseSpeed = horizontalSpeed.CalculateBaseSpeed(
            SamusPoseMetadata.ReadMovementType(samus));
        var displacement = SamusHorizontalDisplacement.Toward(pushing.Toward, samus, baseSpeed);

        var movement = SamusBlockCollision.MoveHorizontal(
            terrain,
            samus.Kinematics,
            samus,
            samus.Pose,
            new HorizontalBlockMove
            {
                Displacement = displacement.Displacement,
                CollisionMovementDirection = displacement.CollisionDirection,
            });
        // The wall check comes first, so a colliding step skips the vertical move and fall
        // acceleration entirely.
        if (movement.Collided)
        {
            // A wall ends the shove: stop horizontal momentum, halt the fall
            // and realign Samus's bottom from the previous pose.
            samus.HorizontalSpeed.ClearHorizontalMomentum(
                SamusPoseMetadata.ReadFacingDirection(samus));
            // After this Idle stage, IsActive is false and a further Step call throws.
            stage = ShoveStage.Idle.Instance;

            samus.Kinematics.VerticalVelocity = SamusVerticalVelocity.Still;
            samus.AlignBottomAfterPoseChange(
                SamusPoseMetadata.ReadPoseYRadius(samus.PoseHistory.PreviousPose),
                SamusPoseMetadata.ReadPoseYRadius(samus.Pose));
            return;
        }

        var fallSpeed = samus.Kinematics.VerticalVelocity.Speed;
        // Speed grows only while below the shove cap and is not clamped after, so it can end above
        // the cap by less than one YAcceleration.
        if (fallSpeed.IsSlowerThan(SamusVerticalMotionDefinitions.CeresRidleyShoveFallingSpeed))
        {
            samus.Kinematics.VerticalVelocity = samus.Kinematics.VerticalVelocity.WithSpeed(
                fallSpeed + samus.Kinematics.YAcceleration);
        }

        SamusBlockCollision.MoveVertical(
            terrain,
            samus.Kinematics,
            samus,
            samus.Pose,
            new VerticalBlockMove
            {
                Displacement = SamusVerticalVelocity.Falling(
                    samus.Kinematics.VerticalVelocity.Speed).Displacement,
                ScanLeftToRight = SamusCadenceDefinitions.BlockScansLeftToRight.IsDue(frameCounter),
            });
    }

    /// <summary>
    /// Stages are matched by type, so the shared Idle and Starting instances carry no state of
    /// their own.
    /// </summary>
    private abstract partial record ShoveStage : IStateGraphNode
    {
        /// <summary>No shove behavior is currently active.</summary>
        internal sealed partial record Idle : ShoveStage
        {
            internal static Idle Instance { get; } = new();
        }

        /// <summary>Waiting for the one-time ejection pose change.</summary>
        internal sealed partial record Starting : ShoveStage
        {
            internal static Starting Instance { get; } = new();
        }

        /// <summary>Active shove moving Samus toward one side.</summary>
        /// <param name="Toward">Side of the screen Samus is pushed toward.</param>
        internal sealed partial record Pushing(HorizontalDirection Toward) : ShoveStage;
    }
}
