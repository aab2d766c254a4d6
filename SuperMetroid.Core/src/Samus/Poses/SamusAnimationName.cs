/*
 * Declares the internal enum that names each Samus animation, mostly as Right and Left pairs, and
 * no member sets a value, so each integer is simply its declaration position.
 */
using System.Collections.Frozen;

namespace SuperMetroid.Core.Samus.Poses;

/// <summary>
/// Running is 0, DeathSequence 125, ForwardFacing 126 and SamusDoorOpening 127, and adding,
/// removing or moving any member changes the integer of every member after it, which matters
/// wherever these values are cast or stored.
/// </summary>
internal enum SamusAnimationName
{
    /// <summary>
    /// As member 0, Running is also what default(SamusAnimationName) and an unset field of this
    /// type hold.
    /// </summary>
    Running,
    AimingUp,
    Moonwalk,
    /// <summary>
    /// Right members here sit one below their Left partner: NormalLandingRight is 3 and
    /// NormalLandingLeft 4.
    /// </summary>
    NormalLandingRight,
    NormalLandingLeft,
    SpinLandingRight,
    SpinLandingLeft,
    LandingAimUpRight,
    LandingAimUpLeft,
    LandingAimDiagonalUpRight,
    LandingAimDiagonalUpLeft,
    LandingAimDiagonalDownRight,
    LandingAimDiagonalDownLeft,
    DrainedCrouchingRight,
    DrainedCrouchingLeft,
    DrainedStandingRight,
    DrainedStandingLeft,
    Standing,
    Crouching,
    Xraying,
    HeldStill,
    GrappleStanding,
    /// <summary>
    /// These three airborne grapple members exist only in Right form, with no Left partners.
    /// </summary>
    GrappleAirborneGunExtendedRight,
    GrappleAirborneAimDownRight,
    GrappleAirborneAimDiagonalDownRight,
    GrappleSwing,
    NeutralJumpTransitionRight,
    NeutralJumpTransitionLeft,
    NormalJumpTransitionAimUpRight,
    NormalJumpTransitionAimUpLeft,
    NormalJumpTransitionAimDiagonalUpRight,
    NormalJumpTransitionAimDiagonalUpLeft,
    NormalJumpTransitionAimDiagonalDownRight,
    NormalJumpTransitionAimDiagonalDownLeft,
    NeutralJumpAndWindup,
    DamageBoost,
    NormalJumpAimUp,
    NormalJumpAimDown,
    NormalJumpForward,
    NormalJumpAiming,
    Falling,
    FallingGunExtended,
    FallingAimUp,
    FallingAimDiagonal,
    FallingAimDown,
    Knockback,
    MorphBall,
    SpinJump,
    SpaceJump,
    ScrewAttack,
    /// <summary>
    /// Turning members list RightToLeft before LeftToRight, starting with TurningRightToLeft at 50.
    /// </summary>
    TurningRightToLeft,
    TurningLeftToRight,
    TurningRightToLeftJump,
    TurningLeftToRightJump,
    TurningRightToLeftCrouching,
    TurningLeftToRightCrouching,
    TurningRightToLeftFalling,
    TurningLeftToRightFalling,
    TurningRightToLeftAimUp,
    TurningLeftToRightAimUp,
    TurningRightToLeftAimDiagonalDown,
    TurningLeftToRightAimDiagonalDown,
    TurningRightToLeftJumpAimUp,
    TurningLeftToRightJumpAimUp,
    TurningRightToLeftJumpAimDown,
    TurningLeftToRightJumpAimDown,
    TurningRightToLeftFallingAimUp,
    TurningLeftToRightFallingAimUp,
    TurningRightToLeftFallingAimDown,
    TurningLeftToRightFallingAimDown,
    TurningRightToLeftCrouchingAimUp,
    TurningLeftToRightCrouchingAimUp,
    TurningRightToLeftCrouchingAimDiagonalDown,
    TurningLeftToRightCrouchingAimDiagonalDown,
    TurningRightToLeftAimDiagonalUp,
    TurningLeftToRightAimDiagonalUp,
    TurningRightToLeftJumpAimDiagonalUp,
    TurningLeftToRightJumpAimDiagonalUp,
    TurningRightToLeftFallingAimDiagonalUp,
    TurningLeftToRightFallingAimDiagonalUp,
    TurningRightToLeftCrouchingAimDiagonalUp,
    TurningLeftToRightCrouchingAimDiagonalUp,
    /// <summary>
    /// Here the Left member precedes its Right partner, unlike the Right-then-Left pairs above:
    /// MoonwalkTurnToSpinJumpLeft is 82 and MoonwalkTurnToSpinJumpRight 83.
    /// </summary>
    MoonwalkTurnToSpinJumpLeft,
    MoonwalkTurnToSpinJumpRight,
    MoonwalkTurnToSpinJumpAimUpLeft,
    MoonwalkTurnToSpinJumpAimUpRight,
    MoonwalkTurnToSpinJumpAimDownLeft,
    MoonwalkTurnToSpinJumpAimDownRight,
    /// <summary>
    /// DraygonGrabbingLeft has no Right counterpart in this enum.
    /// </summary>
    DraygonGrabbingLeft,
    CompactAirborneRight,
    CompactAirborneLeft,
    CompactAirborneFalling,
    WallJump,
    CrouchingTransitionRight,
    CrouchingTransitionLeft,
    MorphingTransitionRight,
    MorphingTransitionLeft,
    GlitchBallMorphingRight,
    GlitchBallMorphingLeft,
    StandingTransitionRight,
    StandingTransitionLeft,
    UnmorphingTransitionRight,
    UnmorphingTransitionLeft,
    InstantMorphingRight,
    InstantMorphingLeft,
    /// <summary>
    /// These four alternate Compact Right members with DraygonHeld Left members rather than forming
    /// mirrored pairs.
    /// </summary>
    CompactMorphingRight,
    DraygonHeldMorphingLeft,
    CompactStandingUpRight,
    DraygonHeldStandingUpLeft,
    CrouchingTransitionAimUpRight,
    CrouchingTransitionAimUpLeft,
    CrouchingTransitionAimDiagonalUpRight,
    CrouchingTransitionAimDiagonalUpLeft,
    CrouchingTransitionAimDiagonalDownRight,
    CrouchingTransitionAimDiagonalDownLeft,
    StandingTransitionAimUpRight,
    StandingTransitionAimUpLeft,
    StandingTransitionAimDiagonalUpRight,
    StandingTransitionAimDiagonalUpLeft,
    StandingTransitionAimDiagonalDownRight,
    StandingTransitionAimDiagonalDownLeft,
    DraygonGrabbedMoving,
    Shinespark,
    CrystalFlashRight,
    CrystalFlashLeft,
    /// <summary>
    /// DeathSequence, value 125, is the last member before ForwardFacing at 126.
    /// </summary>
    DeathSequence,
    /// <summary>
    /// Append new animations after it to keep existing values.
    /// </summary>
    ForwardFacing,
    /// <summary>
    /// The door opening the unnamed runs follow. Its delay program is not among
    /// SamusAnimationDelayDefinitions.All.
    /// </summary>
    SamusDoorOpening,
}
