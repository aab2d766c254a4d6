/*
 * Declares the concrete movement-state classes. Each is nested inside SamusMovement so it can call
 * the base's private constructor, and each is sealed and marked [StateGraph]. Most of them fix
 * their SamusMovementType in the constructor. AerialTurnMovement, GroundTurnMovement,
 * GroundedBallMovement and FallingBallMovement take the type as an argument, so one class can back
 * several singleton states, each reporting its own Type.
 */
#pragma warning disable 1591
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Samus.Movement;

internal partial class SamusMovement {
    [StateGraph]
    internal sealed partial class NormalJumpingMovement : SamusMovement {
        internal NormalJumpingMovement() : base(SamusMovementType.NormalJumping) { }
    }

    [StateGraph]
    internal sealed partial class SpinJumpingMovement : SamusMovement {
        internal SpinJumpingMovement() : base(SamusMovementType.SpinJumping) { }
    }

    [StateGraph]
    internal sealed partial class WallJumpingMovement : SamusMovement {
        internal WallJumpingMovement() : base(SamusMovementType.WallJumping) { }
    }

    [StateGraph]
    internal sealed partial class DamageBoostMovement : SamusMovement {
        internal DamageBoostMovement() : base(SamusMovementType.DamageBoost) { }
    }

    [StateGraph]
    internal sealed partial class FallingMovement : SamusMovement {
        internal FallingMovement() : base(SamusMovementType.Falling) { }
    }

    [StateGraph]
    internal sealed partial class MoonwalkingMovement : SamusMovement {
        internal MoonwalkingMovement() : base(SamusMovementType.Moonwalking) { }
    }

    [StateGraph]
    internal sealed partial class AerialTurnMovement : SamusMovement {
        /// <summary>
        /// Takes its type because two states share this class: TurningRisingOrAimedCrouched and
        /// TurningWhileFalling.
        /// </summary>
        internal AerialTurnMovement(SamusMovementType type) : base(type) { }
    }

    [StateGraph]
    internal sealed partial class GroundTurnMovement : SamusMovement {
        /// <summary>
        /// Takes its type because AimedCrouchedTurningOnGround uses this class but reports
        /// TurningRisingOrAimedCrouched, the same value an aerial turn state reports.
        /// </summary>
        internal GroundTurnMovement(SamusMovementType type) : base(type) { }
    }

    [StateGraph]
    internal sealed partial class CrouchingMovement : SamusMovement {
        internal CrouchingMovement() : base(SamusMovementType.Crouching) { }
    }

    [StateGraph]
    internal sealed partial class GroundedBallMovement : SamusMovement {
        /// <summary>
        /// Backs both MorphBallGround and SpringBallGround, which differ only in the Type passed
        /// here.
        /// </summary>
        internal GroundedBallMovement(SamusMovementType type) : base(type) { }
    }

    [StateGraph]
    internal sealed partial class FallingBallMovement : SamusMovement {
        /// <summary>
        /// Backs MorphBallFalling and SpringBallFalling, which differ only by the Type given.
        /// </summary>
        internal FallingBallMovement(SamusMovementType type) : base(type) { }
    }

    [StateGraph]
    internal sealed partial class SpringBallInAirMovement : SamusMovement {
        internal SpringBallInAirMovement() : base(SamusMovementType.SpringBallInAir) { }
    }
}
#pragma warning restore 1591
