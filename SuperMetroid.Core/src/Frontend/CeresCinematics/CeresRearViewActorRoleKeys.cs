/*
 * Maps each of the five rear-view actor roles to the stable string key the role JSON converter
 * writes.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Frontend.CeresCinematics;

static partial class CeresRearViewActorRoleKeys
{
    /// <summary>
    /// Changing a string here changes the key the converter writes for that role.
    /// </summary>
    internal static InstalledKeys<CeresRearViewActorRole> Installed { get; } = new(
        new Dictionary<CeresRearViewActorRole, string>
        {
            [CeresRearViewActorRole.LargeAsteroids] = "LargeAsteroids",
            [CeresRearViewActorRole.StationUnderAttack] = "StationUnderAttack",
            [CeresRearViewActorRole.SmallAsteroids] = "SmallAsteroids",
            [CeresRearViewActorRole.Vortex] = "Vortex",
            [CeresRearViewActorRole.RearStars] = "RearStars",
        });
}
