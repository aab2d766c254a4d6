/*
 * Sizes for the intro font: 144 tiles of 8×8 at 2 bits per pixel come to 2304 bytes.
 */
namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

public static partial class IntroFontAtlasFormat
{
    public const int
        BitsPerPixel = 2,
        TileCount = 144,
        TileSize = 8, ByteCount = TileCount * TileSize * TileSize * BitsPerPixel / 8;
}
