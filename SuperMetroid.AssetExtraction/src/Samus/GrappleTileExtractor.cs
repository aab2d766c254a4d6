/*
 * Reads every grapple transfer from the cartridge bus in table order and joins them into one
 * buffer. It then decodes the buffer as planar tiles and returns a PNG that uses a 16-colour
 * diagnostic palette.
 */
using System.Linq;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Samus;

public static partial class GrappleTileExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        using var compressed = new MemoryStream();
        // The order here sets where each transfer lands in the decoded image, so it must match the
        // order the atlas expects.
        foreach (var transfer in GrappleTileDefinitions.Transfers)
            compressed.Write(RomDataReader.ReadFixedBank(bus,
                transfer.SourceAddress,
                transfer.ByteCount));
        var pixels = SnesGraphics.DecodePlanarTiles(compressed.ToArray(), 4,
            16, out var size);
        using var png = new MemoryStream();
        IndexedPng.Write(png, size, pixels, SnesGraphics.DiagnosticPalette(16));
        return png.ToArray();
    }
}
