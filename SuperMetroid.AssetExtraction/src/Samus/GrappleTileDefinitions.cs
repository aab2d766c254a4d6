/*
 * Fixes the grapple tile image name, its 128×8 pixel size and the first character used when
 * overlaying. It also lists the seven ROM transfers in order: four point tile sets, then
 * horizontal, diagonal and vertical segment sets. The extractor and the atlas both use this list.
 */
using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Samus;

public static partial class GrappleTileDefinitions
{
    public const string FileName = "grapple-tiles.png";
    public const int Width = 128, Height = 8, FirstCharacter = 32;
    internal const InstalledArtworkId Horizontal =
        InstalledArtworkId.GrappleHorizontalSegmentTiles;
    internal const InstalledArtworkId Diagonal =
        InstalledArtworkId.GrappleDiagonalSegmentTiles;
    internal const InstalledArtworkId Vertical =
        InstalledArtworkId.GrappleVerticalSegmentTiles;

    /// <summary>
    /// The second numbers run without gaps, and the last one, 384, plus its 128 gives 512. That is
    /// sixteen 32-byte 4bpp tiles, which fills a 128×8 image.
    /// </summary>
    public static IReadOnlyList<GrappleTileTransfer> Transfers { get; } =
    [
        new(InstalledArtworkId.GrapplePointFirstTiles, 0, 32),
        new(InstalledArtworkId.GrapplePointSecondTiles, 32, 32),
        new(InstalledArtworkId.GrapplePointThirdTiles, 64, 32),
        new(InstalledArtworkId.GrapplePointFourthTiles, 96, 32),
        new(InstalledArtworkId.GrappleHorizontalSegmentTiles, 128, 128),
        new(InstalledArtworkId.GrappleDiagonalSegmentTiles, 256, 128),
        new(InstalledArtworkId.GrappleVerticalSegmentTiles, 384, 128)
    ];
}
