/*
 * Holds a version number alongside three arrays of PaletteRgb5 values, one each for TubeCracks,
 * WreckedShip and LowerNorfair.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Enemies;

[StateGraph]
public sealed partial record ChozoAndTubeColorDocument
{
    /// <summary>
    /// As required properties, all four must be set when the record is created.
    /// </summary>
    public required int Version { get; init; }
    public required PaletteRgb5[] TubeCracks { get; init; }
    public required PaletteRgb5[] WreckedShip { get; init; }
    public required PaletteRgb5[] LowerNorfair { get; init; }
}
