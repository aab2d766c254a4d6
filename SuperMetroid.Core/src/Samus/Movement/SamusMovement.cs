/*
 * Defines the movement-type enum and the abstract base of a state machine whose states are static
 * singleton instances. Each instance carries a Type fixed at construction. Several instances can
 * share a class, and Crouching and XrayCrouching even share a Type. Code that must tell such
 * states apart has to compare instances, not Type.
 */
#pragma warning disable 1591
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// Values count up from zero in declaration order, so NormalJumping is 0 and Special is 25. The
/// aliases below add no new values.
/// </summary>
public enum SamusMovementType {
    NormalJumping,
    SpinJumping,
    WallJumping,
    TurningRisingOrAimedCrouched,
    TurningWhileFalling,
    DamageBoost,
    Falling,
    Moonwalking,
    TurningOnGround,
    Crouching,
    MorphBallGround,
    SpringBallGround,
    MorphBallFalling,
    SpringBallFalling,
    SpringBallInAir,
    Standing,
    Running,
    GlitchBall,
    GlitchBallKnockback,
    Knockback,
    CompactAirborne,
    PostureTransition,
    RanIntoWall,
    Grappling,
    DraygonHeld,
    Special,

    // The names the extraction reads the cartridge's movement types by.
    Normal = Standing,
    /// <summary>
    /// Each alias is only another name for an existing value. Transent and SpinningIntoMorphBall
    /// both equal PostureTransition, so a switch cannot list an alias and its target as separate
    /// cases without a duplicate-label error.
    /// </summary>
    Transent = PostureTransition,
    SpinningIntoMorphBall = PostureTransition,
    MorphedIdle = MorphBallGround,
    MorphedMovement = MorphBallGround,
    MorphBallMovement = MorphBallGround,
    MorphBallAgainstWall = MorphBallGround,
    MorphedFalling = MorphBallFalling,
    SpringBallBounce = SpringBallInAir,
    SpringBallRisingFacingScreen = SpringBallInAir,
    SpringBallFallingFacingScreen = SpringBallFalling,
    BallSwingingAfterGrapple = Grappling,
    FaceScreenWalkJumpOrLand = Special,
    Death = Special,
    EnergyFullyRefilledIdle = Special,
}

// This is a state machine, where these instances represent the states
internal abstract partial class SamusMovement {
    [StateGraph]
    internal static NormalJumpingMovement NormalJumping { get; } = new();
    [StateGraph]
    internal static SpinJumpingMovement   SpinJumping   { get; } = new();
    [StateGraph]
    internal static WallJumpingMovement   WallJumping   { get; } = new();
    [StateGraph]
    internal static DamageBoostMovement   DamageBoost   { get; } = new();
    [StateGraph]
    internal static FallingMovement       Falling       { get; } = new();
    [StateGraph]
    internal static MoonwalkingMovement   Moonwalking   { get; } = new();

    [StateGraph]
    internal static AerialTurnMovement TurningRisingOrAimedCrouched { get; } =
        new(SamusMovementType.TurningRisingOrAimedCrouched);

    [StateGraph]
    internal static AerialTurnMovement TurningWhileFalling { get; } =
        new(SamusMovementType.TurningWhileFalling);

    [StateGraph]
    internal static GroundTurnMovement TurningOnGround { get; } =
        new(SamusMovementType.TurningOnGround);

    /// <summary>
    /// Reports the same Type as TurningRisingOrAimedCrouched but is a GroundTurnMovement. The two
    /// differ by instance and class, not by Type.
    /// </summary>
    [StateGraph]
    internal static GroundTurnMovement AimedCrouchedTurningOnGround { get; } =
        new(SamusMovementType.TurningRisingOrAimedCrouched);

    [StateGraph]
    internal static CrouchingMovement Crouching { get; } = new();

    /// <summary>
    /// A second CrouchingMovement whose Type is also Crouching. Only reference identity separates
    /// it from Crouching.
    /// </summary>
    [StateGraph]
    internal static CrouchingMovement XrayCrouching { get; } = new();

    [StateGraph]
    internal static GroundedBallMovement MorphBallGround { get; } = new(SamusMovementType.MorphBallGround);

    [StateGraph]
    internal static GroundedBallMovement SpringBallGround { get; } = new(SamusMovementType.SpringBallGround);

    [StateGraph]
    internal static FallingBallMovement MorphBallFalling { get; } = new(SamusMovementType.MorphBallFalling);

    [StateGraph]
    internal static FallingBallMovement SpringBallFalling { get; } = new(SamusMovementType.SpringBallFalling);

    [StateGraph]
    internal static SpringBallInAirMovement SpringBallInAir { get; } = new();

    /// <summary>
    /// Get-only and set once in the constructor, so a state's type never changes.
    /// </summary>
    internal SamusMovementType Type { get; }

    /// <summary>
    /// Being private, it can only be called from nested types. That keeps every concrete state
    /// class inside SamusMovement.
    /// </summary>
    private SamusMovement(SamusMovementType type) {
        Type = type;
    }

}
#pragma warning restore 1591
