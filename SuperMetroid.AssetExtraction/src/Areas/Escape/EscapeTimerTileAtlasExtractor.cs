using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Areas.Escape;

// Decodes the timer's twenty-five 4bpp OBJ tiles from the cartridge into an
// indexed PNG with a diagnostic palette.
public static partial class EscapeTimerTileAtlasExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus, nameof(bus));
        // 800 bytes is 25 tiles of 32 bytes each at 4bpp.
        byte[] native = SnesGraphics.DecodePlanarTiles(
            RomDataReader.ReadFixedBank(bus, CartridgeTables.EscapeSourceDefinitions.TimerCharacters,
                800),
            4, 25, out Extent16<ImagePixels> extent);
        using MemoryStream output = new();
        // Only the pixel indexes matter here. The composer applies the real sprite colours.
        IndexedPng.Write(output, extent, native,
            SnesGraphics.DiagnosticPalette(16));
        return output.ToArray();
    }
}
