using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Video;

namespace SuperMetroid.AssetExtraction.Bosses.Ridley;

using System;
using System.Text.Encodings.Web;

using global::SuperMetroid.Core;

public sealed partial record CeresRidleyMode7ColorDocument : IStateGraphNode
{
    public required int Version { get; init; }

    public required PaletteRgb5[][] ZoomRows { get; init; }
}

public static partial class CeresRidleyMode7ColorExtractor
{
    /// <summary>
    /// Rows are 0x20 bytes apart, but only the first 0x1E bytes (fifteen colour words) are read, so
    /// each row's sixteenth word is skipped.
    /// </summary>
    private const int ZoomRowColors = 0xA6B107;

    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus);
        PaletteRgb5[][] rows = new PaletteRgb5[9][];
        for (int row = 0; row < rows.Length; row++)
        {
            byte[] stored = RomDataReader.ReadFixedBank(
                bus,
                ZoomRowColors + row * 0x20,
                0x1E);
            rows[row] = new PaletteRgb5[15];
            for (int slot = 0; slot < rows[row].Length; slot++)
            {
                int word = LittleEndianBytes.Word(stored[slot * 2], stored[slot * 2 + 1]);
                // The top bit of each stored word is dropped before conversion.
                rows[row][slot] = PaletteRgb5.From(ColourWordCodec.FromWordIgnoringTopBit(word));
            }
        }

        return CeresRidleyMode7ColorFile.Write(new CeresRidleyMode7ColorDocument
        {
            Version = 1,
            ZoomRows = rows,
        });
    }
}
