/*
 * Groups nine Samus movement types, covering jumping, falling, morph and spring ball in air,
 * knockback and wall jumping, as airborne for Mother Brain's attack definitions.
 */
using SuperMetroid.Core.Samus.Movement;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal static partial class MotherBrainAttackDefinitions
{
    internal static readonly SamusMovementType[] AirborneMovements =
    [
        SamusMovementType.NormalJumping,
        SamusMovementType.SpinJumping,
        SamusMovementType.Falling,
        SamusMovementType.MorphBallFalling,
        SamusMovementType.GlitchBallKnockback,
        SamusMovementType.CompactAirborne,
        SamusMovementType.SpringBallInAir,
        SamusMovementType.SpringBallFalling,
        SamusMovementType.WallJumping,
    ];
}
