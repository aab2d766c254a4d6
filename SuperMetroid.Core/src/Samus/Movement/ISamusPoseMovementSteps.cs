namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The routines a pose's movement calls for one frame (see <see cref="SamusPoseMovement"/>); the
/// frame's pose movement run carries them out.
/// </summary>
internal interface ISamusPoseMovementSteps
{
    void StepStanding();
    void StepRunning();
    void StepMoonwalking();
    void StepRanIntoWall();
    void StepTurningOnGround();
    void StepTurningWhileJumping();
    void StepTurningInAir();
    void StepBallGrounded(SamusMovement.GroundedBallMovement movement);
    void StepBallFalling(SamusMovement.FallingBallMovement movement);
    void StepSpringBallInAir();
    void StepNormalJump();
    void StepSpinJump();
    void StepWallJump();
    void StepDamageBoost();
    void StepFalling();
    void StepCrouching();
    void StepKnockbackEnding();
    void StepPostureTransition();
    void HoldWhereInstalled();
    void StepDraygonHeld();
    void HoldStill();
}
