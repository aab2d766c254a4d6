using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Compression;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;
using Source = SuperMetroid.AssetExtraction.CartridgeTables.EndingSourceDefinitions;

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

/// <summary>
/// Expands the ending's font — its own characters, then the subtitle's — into the indexed picture
/// <see cref="EndingFontCharacters"/> reads, sixteen characters to a row.
/// </summary>
public static partial class EndingFontAtlasExtractor
{
    private const int CharactersPerRow = 16;

    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus);
        byte[] font = SmCompression.Decompress(bus, Source.Artwork.FontCharacters, Source.Artwork.DecompressionLimit, Source.Artwork.DecompressionLimit);
        if (font.Length < EndingFontCharacters.FontBytes)
        {
            throw new InvalidDataException($"The ending font expands to {font.Length} bytes, fewer than its {EndingFontCharacters.FontBytes}.");
        }

        int characterBytes = SnesGraphics.BytesPerPlanarTile(EndingFontCharacters.BitsPerPixel);
        // A trailing part of a character is no character, and is left out.
        byte[] pixels = SnesGraphics.DecodePlanarTiles(font.AsSpan(0, font.Length / characterBytes * characterBytes),
            EndingFontCharacters.BitsPerPixel, CharactersPerRow, out Extent16<ImagePixels> size);
        using MemoryStream output = new();
        // Only the pixel indexes matter; the ending's screens apply their own colours.
        IndexedPng.Write(output, size, pixels, SnesGraphics.DiagnosticPalette(1 << EndingFontCharacters.BitsPerPixel));
        return output.ToArray();
    }
}
