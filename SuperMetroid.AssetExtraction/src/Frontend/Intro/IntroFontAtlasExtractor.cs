using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Compression;
using SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;
using Source = SuperMetroid.AssetExtraction.CartridgeTables.IntroCinematicSourceDefinitions;

namespace SuperMetroid.AssetExtraction.Frontend.Intro;

/// <summary>
/// Expands the opening narration's 2bpp font into the indexed picture
/// <see cref="IntroFontCharacters"/> reads, sixteen characters to a row.
/// </summary>
public static partial class IntroFontAtlasExtractor
{
    private const int CharactersPerRow = 16;
    private const int DecompressionLimit = 0x8000;

    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus);
        byte[] font = SmCompression.Decompress(bus, Source.FontOne, DecompressionLimit, DecompressionLimit);
        if (font.Length < IntroFontAtlasFormat.ByteCount)
        {
            throw new InvalidDataException($"The intro font expands to {font.Length} bytes, fewer than its {IntroFontAtlasFormat.ByteCount}.");
        }

        byte[] pixels = SnesGraphics.DecodePlanarTiles(font.AsSpan(0, IntroFontAtlasFormat.ByteCount),
            IntroFontAtlasFormat.BitsPerPixel, CharactersPerRow, out Extent16<ImagePixels> size);
        using MemoryStream output = new();
        // Only the pixel indexes matter; the narration's screens apply their own colours.
        IndexedPng.Write(output, size, pixels, SnesGraphics.DiagnosticPalette(1 << IntroFontAtlasFormat.BitsPerPixel));
        return output.ToArray();
    }
}
