/*
 * Maps each of the four reserve panel labels to a fixed string key, held in one static
 * InstalledKeys table that is built once when the type initializes.
 */
using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Pause.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

/// <summary>
/// The reserve panel's labels' keys.
/// </summary>
internal static partial class PauseReserveLabelKeys
{
    /// <summary>
    /// Every label's key.
    /// </summary>
    internal static InstalledKeys<PauseReserveLabel> Installed
    {
        // Get-only, so the initializer below sets the table once and nothing can replace it.
        get;
    } = new(
        new Dictionary<PauseReserveLabel, string>
        {
            [PauseReserveLabel.Mode] = "Mode",
            [PauseReserveLabel.ReserveTank] = "ReserveTank",
            [PauseReserveLabel.Manual] = "Manual",
            [PauseReserveLabel.Auto] = "Auto",
        });
}
