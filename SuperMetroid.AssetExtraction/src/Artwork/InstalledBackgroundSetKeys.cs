using System.Collections.Generic;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>Canonical bundle names for installed-only background sets.</summary>
internal static partial class InstalledBackgroundSetKeys
{
    /// <summary>Bundle names for the loaded background sets.</summary>
    internal static InstalledKeys<InstalledBackgroundSet> Installed { get; } = new(
        new Dictionary<InstalledBackgroundSet, string>
        {
            [InstalledBackgroundSet.Hud] = "Hud",
            [InstalledBackgroundSet.HudItemsAndEffects] = "HudItemsAndEffects",
            [InstalledBackgroundSet.DoorAndSandTiles] = "TilesFirst",
            [InstalledBackgroundSet.AnimatedLightTiles] = "TilesSecond",
            [InstalledBackgroundSet.MachineryTiles] = "TilesThird",
            [InstalledBackgroundSet.BackgroundAndFloorTiles] = "TilesFourth",
            [InstalledBackgroundSet.BackdropAndStatueTiles] = "TilesFifth",
            [InstalledBackgroundSet.BackgroundBossTiles] = "TilesSixth",
        });
}
