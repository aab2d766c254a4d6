using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

/// <summary>
/// The blank tile of each ending text style. The cartridge's blank tiles are data the repository
/// lacks: each style takes tile 0x7F, which no letter or digit of any style uses, with the colour
/// and priority its letters carry.
/// </summary>
internal static partial class EndingTextDefinitions
{
    internal static BackgroundTile ResultBlankTile { get; } = new(0x7F, 0, false);
    internal static BackgroundTile LargeBlankTile { get; } = new(0x7F, 0, false);
    internal static BackgroundTile PercentageBlankTile { get; } = new(0x7F, 0x07, true);
    internal static BackgroundTile InstalledLargeBlankTile { get; } = new(0x7F, 0, true);
}
