namespace SuperMetroid.AssetExtraction.Artwork;

using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

/// <summary>
/// The checked manifest of one decompressed Super Metroid sprite-atlas revision.
/// </summary>
[StateGraph]
public sealed partial record SpriteSheetDocument
{
    /// <summary>The colour depth the atlas is drawn in.</summary>
    [StateGraph]
    public required SpriteImageColours Palette { get; init; }

    /// <summary>The palette's colours.</summary>
    [StateGraph]
    public required RgbColor[] Colours { get; init; }

    /// <summary>The palette row painted around the sheet when nothing covers it.</summary>
    [StateGraph]
    public int? Backdrop { get; init; }

    /// <summary>Bits of colour the artist worked at.</summary>
    [StateGraph]
    public int PaletteBits { get; init; }

    /// <summary>The background sets installed with the sheet.</summary>
    [StateGraph]
    public InstalledBackgroundSet[] BackgroundSets { get; init; }

    /// <summary>The named recolourings of the sheet, if any.</summary>
    [StateGraph]
    public Dictionary<string, SpriteSheetShadeDocument>? Shades { get; init; }

    /// <summary>The sheet's business: the named pictures it cuts.</summary>
    [StateGraph]
    public required Dictionary<string, SpriteSheetFrameDocument> Frames { get; init; }

    /// <summary>Frames the atlas holds no picture in.</summary>
    [StateGraph]
    public string[]? Blank { get; init; }
}
