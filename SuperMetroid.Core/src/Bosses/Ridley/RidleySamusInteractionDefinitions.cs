using SuperMetroid.Core.Samus.Movement;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// Which of Samus's movements Ridley's grab takes hold of. A rolled-up Samus is grabbed as a ball;
/// while she swings on the grapple, is held by another boss or is in a special movement, the
/// grab passes her by.
/// </summary>
internal static partial class RidleySamusInteractionDefinitions
{
    internal enum GrabPolicy
    {
        Grabbed,
        Morphed,
        Passes,
    }

    /// <summary>One policy for each movement type; every other movement is grabbed standing.</summary>
    internal static IReadOnlyDictionary<SamusMovementType, GrabPolicy> GrabPolicies { get; } =
        Enum.GetValues<SamusMovementType>().Distinct().ToDictionary(movement => movement, movement => movement switch
        {
            SamusMovementType.MorphBallGround or SamusMovementType.SpringBallGround or SamusMovementType.MorphBallFalling
                or SamusMovementType.SpringBallFalling or SamusMovementType.SpringBallInAir or SamusMovementType.GlitchBall
                or SamusMovementType.GlitchBallKnockback => GrabPolicy.Morphed,
            SamusMovementType.Grappling or SamusMovementType.DraygonHeld or SamusMovementType.Special => GrabPolicy.Passes,
            _ => GrabPolicy.Grabbed,
        });
}
