using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Artwork;

#pragma warning disable SYSLIB1224
/// <summary>The loaded background sets, in the order they sit in the Cartridge.</summary>
internal static partial class InstalledBackgroundSetPositionDefinitions
{
    /// <summary>The background sets in Cartridge order.</summary>
    internal static readonly InstalledBackgroundSet[] InCartridgeOrder =
    {
        InstalledBackgroundSet.Hud, InstalledBackgroundSet.HudItemsAndEffects,
        InstalledBackgroundSet.DoorAndSandTiles, InstalledBackgroundSet.AnimatedLightTiles,
        InstalledBackgroundSet.MachineryTiles, InstalledBackgroundSet.BackgroundAndFloorTiles,
        InstalledBackgroundSet.BackdropAndStatueTiles, InstalledBackgroundSet.BackgroundBossTiles
    };

}
#pragma warning restore SYSLIB1224
