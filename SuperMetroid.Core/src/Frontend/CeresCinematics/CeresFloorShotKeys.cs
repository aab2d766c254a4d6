/*
 * Gives each distinct floor shot the string key that names its frame in the Ceres floor sheet.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Frontend.CeresCinematics;

static partial class CeresFloorShotKeys
{
    /// <summary>
    /// Aliases such as Flying equal their targets, so they resolve to these entries.
    /// </summary>
    internal static InstalledKeys<CeresFloorShot> Installed { get; } = new(
        new Dictionary<CeresFloorShot, string>
        {
            [CeresFloorShot.FlightFront] = "FlightFront",
            [CeresFloorShot.FlightRear] = "FlightRear",
            [CeresFloorShot.Station] = "Station",
            [CeresFloorShot.Explosion] = "Explosion",
            [CeresFloorShot.ZebesApproach] = "ZebesApproach",
        });
}
