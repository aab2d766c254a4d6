using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction;

/// <summary>
/// The installed form of the starting palettes: its version, the 256 initial colours and the 16
/// common sprite colours.
/// </summary>
public sealed partial record GameplayBasePaletteDocument(int Version, PaletteRgb5[]? Initial, PaletteRgb5[]? CommonSprites);
