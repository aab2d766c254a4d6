/*
 * Maps each of the seven areas to its installed key string, with one entry per area.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Progression;

/// <summary>
/// The installed key of each map area.
/// </summary>
internal static partial class AreaIdKeys
{
    /// <summary>
    /// Each key matches the name of its AreaId member, for example "WreckedShip" for
    /// AreaId.WreckedShip.
    /// </summary>
    internal static InstalledKeys<AreaId> Installed { get; } =
        new(new Dictionary<AreaId, string>
        {
            [AreaId.Crateria] = "Crateria",
            [AreaId.Brinstar] = "Brinstar",
            [AreaId.Norfair] = "Norfair",
            [AreaId.WreckedShip] = "WreckedShip",
            [AreaId.Maridia] = "Maridia",
            [AreaId.Tourian] = "Tourian",
            [AreaId.Ceres] = "Ceres",
        });
}
