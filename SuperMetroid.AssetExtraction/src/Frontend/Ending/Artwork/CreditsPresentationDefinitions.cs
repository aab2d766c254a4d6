using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

/// <summary>
/// The credits fonts' blank tile. The cartridge's blank tile is data the repository lacks: it
/// takes tile 127, past the small letters (0-25) and the large punctuation (123-126).
/// </summary>
internal static partial class CreditsPresentationDefinitions
{
    internal static BackgroundTile BlankTile { get; } = new(127, 0, false);
}
