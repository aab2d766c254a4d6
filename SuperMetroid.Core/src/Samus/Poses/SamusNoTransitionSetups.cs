using SuperMetroid.Core.Samus.Movement;

namespace SuperMetroid.Core.Samus.Poses;

/// <summary>Selects the declarative no-transition setup for the movement or known pose in force.</summary>
[StateGraph("SuperMetroid.Core.Samus.Poses.SamusNoTransitionSetups")]
internal static partial class SamusNoTransitionSetups
{
  /// <summary>Resolves a pose's declared terminal-stop setup or the fallback owned by its movement.</summary>
  internal static SamusNoTransitionSetup For(SamusPoseId pose, SamusMovementType movementInForce)
  {
    // A pose's own definition takes precedence over the setup owned by its movement.
    if (SamusPoseNoTransitionSetupDefinitions.Own.TryGetValue(pose, out var own))
    {
      return own;
    }

    // Poses without their own entry share the setup declared for the movement in force.
    return SamusMovementTypeDefinitions.Movements[movementInForce].NoTransitionSetup;
  }
}
