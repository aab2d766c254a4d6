using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

/// <summary>The installed Dachora colours: its normal row, then its four speed and four shine rows.</summary>
public sealed partial record DachoraColorDocument(int Version, PaletteRgb5[] Normal, PaletteRgb5[][] Speed, PaletteRgb5[][] Shine);
