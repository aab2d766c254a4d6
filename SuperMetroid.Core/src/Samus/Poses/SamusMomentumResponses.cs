using SuperMetroid.Core.Samus.Movement;

namespace SuperMetroid.Core.Samus.Poses;

/// <summary>Momentum responses for translated pose-change routines.</summary>
public static partial class SamusMomentumResponses
{
    /// <summary>
    /// The no-transition momentum response of the given movement type, taken
    /// from the movement-type definitions.
    /// </summary>
    public static SamusMomentumResponse ForNoTransition(SamusMovementType movementType) =>
        SamusMovementTypeDefinitions.Movements[movementType].NoTransitionResponse;
}
