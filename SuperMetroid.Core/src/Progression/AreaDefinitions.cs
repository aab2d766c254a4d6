/*
 * Holds one fixed AreaDefinition for each of the seven areas, which AreaIds.Of reads and
 * AreaIds.HasPower uses to decide whether an area has power.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Progression;

/// <summary>The parameters of each map area.</summary>
internal static partial class AreaDefinitions
{
    /// <summary>
    /// Only Wrecked Ship is powered from a boss defeat, so HasPower returns false there until its
    /// boss is defeated, while every other area has power regardless. Only Ceres disallows pausing.
    /// </summary>
    internal static readonly IdentityTable<AreaId, AreaDefinition> Areas =
        new(new Dictionary<AreaId, AreaDefinition>
        {
            [AreaId.Crateria] = new(
                AllowsPausing: true,
                PoweredFromBossDefeat: false
            ),
            [AreaId.Brinstar] = new(
                AllowsPausing: true,
                PoweredFromBossDefeat: false
            ),
            [AreaId.Norfair] = new(
                AllowsPausing: true,
                PoweredFromBossDefeat: false
            ),
            [AreaId.WreckedShip] = new(
                AllowsPausing: true,
                PoweredFromBossDefeat: true
            ),
            [AreaId.Maridia] = new(
                AllowsPausing: true,
                PoweredFromBossDefeat: false
            ),
            [AreaId.Tourian] = new(
                AllowsPausing: true,
                PoweredFromBossDefeat: false
            ),
            [AreaId.Ceres] = new(
                AllowsPausing: false,
                PoweredFromBossDefeat: false
            ),
        });
}
