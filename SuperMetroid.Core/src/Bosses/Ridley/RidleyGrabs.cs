/*
 * Looks up a grab policy by Samus's movement type. Ridley can grab unless the policy is Passes. A
 * release gives 6 intangibility frames for the Morphed policy and 10 otherwise.
 */
using SuperMetroid.Core.Samus.Movement;

namespace SuperMetroid.Core.Bosses.Ridley;

internal static partial class RidleyGrabs
{
    internal static bool CanGrab(SamusMovementType movement) => Policy(movement) != RidleySamusInteractionDefinitions.GrabPolicy.Passes;
    internal static int ReleaseIntangibilityFrames(SamusMovementType movement) => Policy(movement)
        == RidleySamusInteractionDefinitions.GrabPolicy.Morphed ? 6 : 10;
    static RidleySamusInteractionDefinitions.GrabPolicy Policy(SamusMovementType movement) =>
        RidleySamusInteractionDefinitions.GrabPolicies[movement];
}
