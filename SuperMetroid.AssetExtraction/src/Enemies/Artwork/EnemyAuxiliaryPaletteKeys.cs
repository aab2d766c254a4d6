/*
 * Pairs seven auxiliary enemy palettes with string keys that match their member names, and wraps
 * the map in InstalledKeys. The auxiliary palette JSON converter is built from this instance, so
 * the spellings here are the keys that converter is given.
 */
using SuperMetroid.Core;
using System.Collections.Frozen;
using System.Collections.Generic;

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

internal static partial class EnemyAuxiliaryPaletteKeys
{
    internal static InstalledKeys<EnemyAuxiliaryPalette> Installed { get; } = new(
        new Dictionary<EnemyAuxiliaryPalette, string>
        {
            [EnemyAuxiliaryPalette.FaceBlock] = "FaceBlock",
            [EnemyAuxiliaryPalette.DeadSidehopper] = "DeadSidehopper",
            [EnemyAuxiliaryPalette.GoldenTorizoBody] = "GoldenTorizoBody",
            [EnemyAuxiliaryPalette.GoldenTorizoBelly] = "GoldenTorizoBelly",
            [EnemyAuxiliaryPalette.Atomic] = "Atomic",
            [EnemyAuxiliaryPalette.WreckedShip] = "WreckedShip",
            [EnemyAuxiliaryPalette.Wrecker] = "Wrecker",
        });
}
