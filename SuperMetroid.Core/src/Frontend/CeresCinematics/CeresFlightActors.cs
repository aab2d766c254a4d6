/*
 * Looks up the flight actor definition for a rear-view actor role, so code walking
 * RearViewSpawnOrder gets one definition per role.
 */
using System;

namespace SuperMetroid.Core.Frontend.CeresCinematics;

static partial class CeresFlightActors
{
    /// <summary>
    /// Each named role reads a property that builds a new record on every call, so results are
    /// never shared; any other value, such as a cast integer, throws ArgumentOutOfRangeException.
    /// </summary>
    public static CeresFlightActorDefinition RearViewActor(CeresRearViewActorRole role) =>
        role switch
        {
            CeresRearViewActorRole.LargeAsteroids => CeresFlightActorDefinitions.LargeAsteroids,
            CeresRearViewActorRole.StationUnderAttack => CeresFlightActorDefinitions.StationUnderAttack,
            CeresRearViewActorRole.SmallAsteroids => CeresFlightActorDefinitions.SmallAsteroids,
            CeresRearViewActorRole.Vortex => CeresFlightActorDefinitions.MovingVortex,
            CeresRearViewActorRole.RearStars => CeresFlightActorDefinitions.RearStars,
            _ => throw new ArgumentOutOfRangeException(nameof(role)),
        };
}
