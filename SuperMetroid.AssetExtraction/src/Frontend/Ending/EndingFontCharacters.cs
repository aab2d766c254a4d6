using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

/// <summary>
/// The ending's text font as installed: a picture of its 4bpp characters, sixteen to a row — the
/// font's own 128 characters, then the subtitle's — read back as the characters' planar bytes.
/// </summary>
public sealed partial class EndingFontCharacters : IStateGraphNode
{
    internal const int BitsPerPixel = 4;
    internal const int FontBytes = 0x1000;
    private const int PictureWidth = 128;

    private readonly byte[] characters;

    private EndingFontCharacters(byte[] characters) => this.characters = characters;

    /// <summary>The font's characters and, after its first <see cref="FontBytes"/>, the subtitle's; 32 bytes each.</summary>
    public ReadOnlyMemory<byte> Characters => characters;

    public static EndingFontCharacters Read(Stream png)
    {
        Ensure.NotNull(png);
        Extent16<ImagePixels> size = RgbaPng.ReadSize(png);
        png.Position = 0;
        if (size.X != PictureWidth || size.Y == 0 || size.Y % SnesGraphics.TileSide != 0)
            throw new InvalidDataException($"The ending font picture is {size.X}x{size.Y}, not {PictureWidth} wide in whole character rows.");
        IndexedPngImage image = IndexedPng.Read(png, size);
        byte[] characters = SnesPlanarTileEncoder.Encode(image.Pixels, image.Size, BitsPerPixel);
        if (characters.Length < FontBytes)
            throw new InvalidDataException($"The ending font holds {characters.Length} bytes, fewer than its {FontBytes}.");
        return new(characters);
    }
}
