/*
 * Runs one frame of Samus's pose-driven movement. Step looks up the movement type's definition,
 * and that definition's PoseMovement calls back into one of this class's ISamusPoseMovementSteps
 * methods with this run. Each method picks a movement variant, often by checking Samus's current
 * pose, and hands the shared terrain, Samus state and frame counter to a grounded, aerial, morph
 * ball or posture helper. Most helpers return a result that is recorded into the control frame.
 * Some branches record nothing: the forward-facing standing path, the hold methods and the Draygon
 * hold.
 */
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.World;

[StateGraph]
internal sealed partial class SamusPoseMovementRun : ISamusPoseMovementSteps
{
    /// <summary>
    /// These are captured once in the constructor and never reassigned, so every step method sees
    /// the same inputs.
    /// </summary>
    private readonly SamusTerrain terrain;
    private readonly SamusControlFrame frame;
    private readonly GameplayAction held;
    /// <summary>
    /// Only the spin jump step reads newlyPressed. The other aerial and ball steps that take input
    /// use held.
    /// </summary>
    private readonly GameplayAction newlyPressed;
    private readonly int frameCounter;
    /// <summary>
    /// Read only by the forward-facing standing branch, for its moving flag and its door-blocking
    /// flag.
    /// </summary>
    private readonly SamusElevatorFooting elevator;

    public SamusPoseMovementRun(
        SamusState samus,
        SamusTerrain terrain,
        SamusControlFrame frame,
        GameplayAction held,
        GameplayAction newlyPressed,
        int frameCounter,
        SamusElevatorFooting elevator)
    {
        this.terrain = terrain;
        this.frame = frame;
        this.held = held;
        this.newlyPressed = newlyPressed;
        this.frameCounter = frameCounter;
        this.elevator = elevator;
        Samus = samus;
    }

    /// <summary>
    /// The definition decides which step method of run is invoked, so this class does not branch on
    /// the movement type itself.
    /// </summary>
    internal static void Step(SamusMovementType movement, SamusPoseMovementRun run) =>
        SamusMovementTypeDefinitions.Movements[movement].PoseMovement.Step(run);

    private SamusState Samus { get; }

    public void StepStanding()
    {
        // Forward-facing is checked before landing, so a pose that matches both takes this branch.
        if (SamusPoseMetadata.IsForwardFacingPose(Samus.Pose))
        {
            // The helper's result is not recorded into frame. This branch passes elevator motion
            // and door blocking where the other standing branches pass held input.
            SamusGroundedMovement.StepFacingForward(
                terrain,
                Samus,
                frameCounter,
                elevator.Moving,
                elevator.DoorBlocks);

            return;
        }

        if (SamusPoseMetadata.IsLandingPose(Samus.Pose))
        {
            frame.Record(SamusGroundedMovement.StepLanding(
                terrain,
                Samus,
                frameCounter));

            return;
        }

        frame.Record(SamusGroundedMovement.StepStanding(
            terrain,
            Samus,
            frameCounter,
            held));
    }

    public void StepRunning()
    {
        frame.Record(SamusGroundedMovement.StepRunning(
            terrain,
            Samus,
            frameCounter,
            held));
    }

    public void StepMoonwalking()
    {
        frame.Record(SamusGroundedMovement.StepMoonwalking(
            SamusMovement.Moonwalking,
            terrain,
            Samus,
            frameCounter));
    }

    public void StepRanIntoWall()
    {
        frame.Record(SamusGroundedMovement.StepRanIntoWall(
            terrain,
            Samus,
            frameCounter));
    }

    public void StepTurningOnGround() =>
        StepTurningOnGround(SamusMovement.TurningOnGround);

    /// <summary>
    /// An aimed crouching turn pose with no vertical direction is stepped as a ground turn, using
    /// the aimed-crouched variant. Every other pose here is stepped as an airborne turn, using the
    /// rising or aimed-crouched variant.
    /// </summary>
    public void StepTurningWhileJumping()
    {
        if (SamusPoseMetadata.IsAimedCrouchingTurnPose(Samus.Pose)
            && Samus.Kinematics.VerticalVelocity.HasNoDirection)
        {
            StepTurningOnGround(SamusMovement.AimedCrouchedTurningOnGround);
            return;
        }

        StepTurningInAir(SamusMovement.TurningRisingOrAimedCrouched);
    }

    public void StepTurningInAir() =>
        StepTurningInAir(SamusMovement.TurningWhileFalling);

    public void StepBallGrounded(SamusMovement.GroundedBallMovement movement)
    {
        frame.Record(SamusMorphBallMovement.StepGrounded(
            movement,
            terrain,
            Samus,
            frameCounter));
    }

    public void StepBallFalling(SamusMovement.FallingBallMovement movement)
    {
        frame.Record(SamusMorphBallMovement.StepFalling(
            movement,
            terrain,
            Samus,
            held,
            frameCounter));
    }

    public void StepSpringBallInAir()
    {
        frame.Record(SamusMorphBallMovement.StepSpringBallInAir(
            SamusMovement.SpringBallInAir,
            terrain,
            Samus,
            held,
            frameCounter));
    }

    public void StepNormalJump()
    {
        frame.Record(SamusAerialMovement.StepNormalJump(
            SamusMovement.NormalJumping,
            terrain,
            Samus,
            held,
            frameCounter));
    }

    public void StepSpinJump()
    {
        frame.Record(SamusAerialMovement.StepSpinJump(
            SamusMovement.SpinJumping,
            terrain,
            Samus,
            held,
            frameCounter,
            newlyPressed));
    }

    public void StepWallJump()
    {
        frame.Record(SamusAerialMovement.StepWallJump(
            SamusMovement.WallJumping,
            terrain,
            Samus,
            held,
            frameCounter));
    }

    public void StepDamageBoost()
    {
        frame.Record(SamusAerialMovement.StepDamageBoost(
            SamusMovement.DamageBoost,
            terrain,
            Samus,
            held,
            frameCounter));
    }

    public void StepFalling()
    {
        frame.Record(SamusAerialMovement.StepFalling(
            SamusMovement.Falling,
            terrain,
            Samus,
            held,
            frameCounter));
    }

    /// <summary>
    /// X-ray crouching poses get their own movement variant. All other crouching poses use the
    /// ordinary one.
    /// </summary>
    public void StepCrouching()
    {
        frame.Record(SamusPostureMovement.StepCrouching(
            SamusPoseMetadata.IsXrayCrouchingPose(Samus.Pose)
                ? SamusMovement.XrayCrouching
                : SamusMovement.Crouching,
            terrain,
            Samus,
            frameCounter));
    }

    /// <summary>
    /// Two results are recorded. The grounded result, built from the probe with a default first
    /// value, is always recorded first. The aerial result is added only when the probe collided and
    /// the no-speed vertical displacement is not negative. For example, a colliding probe with a
    /// negative displacement records just the grounded result.
    /// </summary>
    public void StepKnockbackEnding()
    {
        var normalResult = SamusExtraDisplacement.CalculateNoSpeedVerticalDisplacement(
            Samus.Kinematics,
            Samus.HorizontalSpeed);
        var groundingProbe = SamusGroundedMovement.RunNoSpeedCalculationGroundingProbe(
            terrain,
            Samus,
            frameCounter);
        frame.Record(new GroundedMovementResult(default, groundingProbe));

        if (groundingProbe.Collided && !normalResult.IsNegative)
            frame.Record(new AerialMovementResult(true, false, false));
    }

    /// <summary>
    /// The checks run in a fixed order: morph transition poses first, then the held-in-place
    /// stand-up family, and only then the crouch/stand transition helper.
    /// </summary>
    public void StepPostureTransition()
    {
        if (SamusPoseMetadata.IsMorphTransitionPose(Samus.Pose))
        {
            frame.Record(SamusMorphBallMovement.StepTransition(
                terrain,
                Samus,
                frameCounter));

            return;
        }

        if (SamusPoseTraits.IsIn(
            Samus.Pose,
            SamusPoseFamily.HeldInPlaceStandUp))
        {
            HoldWhereInstalled();
            return;
        }

        frame.Record(SamusPostureMovement.StepCrouchStandTransition(
            terrain,
            Samus,
            frameCounter));
    }

    /// <summary>
    /// Clears Samus's stored vertical collision result without moving her and without recording
    /// anything in the frame.
    /// </summary>
    public void HoldWhereInstalled()
    {
        Samus.ForgetVerticalCollisionResult();
    }

    /// <summary>
    /// Movement is delegated entirely to the grab state, and nothing is recorded in the frame.
    /// </summary>
    public void StepDraygonHeld()
    {
        SamusDraygonGrabbedState.StepMovement(Samus);
    }

    /// <summary>
    /// Leaves Samus unchanged and records nothing.
    /// </summary>
    public void HoldStill() { }

    /// <summary>
    /// Shared by the public ground-turn entry points. Each supplies its own turn variant and
    /// records the helper's result.
    /// </summary>
    private void StepTurningOnGround(SamusMovement.GroundTurnMovement movement)
    {
        frame.Record(SamusGroundedMovement.StepTurningOnGround(
            movement,
            terrain,
            Samus,
            frameCounter));
    }

    /// <summary>
    /// Shared by both airborne turn entry points. Falling and rising/aimed-crouched turns differ
    /// only in the movement variant passed.
    /// </summary>
    private void StepTurningInAir(SamusMovement.AerialTurnMovement movement)
    {
        frame.Record(SamusAerialMovement.StepTurningInAir(
            movement,
            terrain,
            Samus,
            frameCounter));
    }
}
