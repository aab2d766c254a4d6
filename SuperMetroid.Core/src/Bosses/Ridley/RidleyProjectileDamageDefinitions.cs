/*
 * Holds the damage Ridley's projectiles deal in each area, in a table that
 * RidleyProjectileDamage.ForArea indexes by area.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// The damage of Ridley's projectiles for each <see cref="AreaId"/>.
/// </summary>
internal static partial class RidleyProjectileDamageDefinitions
{
    /// <summary>
    /// Only Norfair (60) and Tourian (80) stand out; the other five listed areas all deal 3.
    /// </summary>
    internal static readonly IdentityTable<AreaId, int> DamageByArea =
        new(new Dictionary<AreaId, int>
        {
            [AreaId.Crateria] = 3,
            [AreaId.Brinstar] = 3,
            [AreaId.Norfair] = 60,
            [AreaId.WreckedShip] = 3,
            [AreaId.Maridia] = 3,
            [AreaId.Tourian] = 80,
            [AreaId.Ceres] = 3,
        });
}
