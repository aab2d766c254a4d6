using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Intro;

/// <summary>
/// The opening narration's font as installed: a picture of its 2bpp characters, sixteen to a row,
/// read back as the characters' planar bytes.
/// </summary>
public sealed partial class IntroFontCharacters : IStateGraphNode
{
    internal const int BitsPerPixel = 2;
    private const int PictureWidth = 128;

    private readonly byte[] characters;

    private IntroFontCharacters(byte[] characters) => this.characters = characters;

    /// <summary>The font's characters, sixteen bytes each.</summary>
    public ReadOnlyMemory<byte> Characters => characters;

    public static IntroFontCharacters Read(Stream png)
    {
        Ensure.NotNull(png);
        Extent16<ImagePixels> size = RgbaPng.ReadSize(png);
        png.Position = 0;
        if (size.X != PictureWidth || size.Y == 0 || size.Y % SnesGraphics.TileSide != 0)
            throw new InvalidDataException($"The intro font picture is {size.X}x{size.Y}, not {PictureWidth} wide in whole character rows.");
        IndexedPngImage image = IndexedPng.Read(png, size);
        return new(SnesPlanarTileEncoder.Encode(image.Pixels, image.Size, BitsPerPixel));
    }
}
