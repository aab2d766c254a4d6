/*
 * Builds frozen sets of phases for fast membership tests; lookups rely on the reference identity
 * of the phase instances.
 */
using System.Collections.Frozen;

namespace SuperMetroid.Core.Frontend.CeresCinematics;

internal static partial class CeresDestructionPhaseGroups
{
    /// <summary>
    /// Six phases, from waiting on the music queue through fading Ceres out.
    /// </summary>
    internal static readonly FrozenSet<CeresDestructionPhase> CeresScene =
        new[]
        {
            CeresDestructionPhase.WaitForMusicQueue,
            CeresDestructionPhase.FadeInAndDrift,
            CeresDestructionPhase.ApproachExplosion,
            CeresDestructionPhase.FlyingAwayFromExplosion,
            CeresDestructionPhase.HoldAfterExplosion,
            CeresDestructionPhase.FadeOutCeres
        }.ToFrozenSet();

    /// <summary>
    /// CeresScene plus FlyToZebesInitial, seven phases in all; it reads CeresScene, and static
    /// field initializers run in textual order, so that field must stay declared above this one.
    /// </summary>
    internal static readonly FrozenSet<CeresDestructionPhase> ThroughFlightToZebesStart =
        CeresScene.Concat(new[] { CeresDestructionPhase.FlyToZebesInitial }).ToFrozenSet();
}
