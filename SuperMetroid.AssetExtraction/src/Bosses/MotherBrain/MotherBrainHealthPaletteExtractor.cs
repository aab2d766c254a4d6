using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Video;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

/// <summary>
/// Extracts Mother Brain's body and rear-leg colours for every damage state,
/// into the committed <see cref="MotherBrainHealthPaletteDocument"/> form.
/// Each part has a 15-colour set per state, reached through a pointer table.
/// </summary>
internal static partial class MotherBrainHealthPaletteExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Core.Ensure.NotNull(bus, nameof(bus));

        var document = new MotherBrainHealthPaletteDocument
        {
            Version = MotherBrainHealthPaletteFile.Version,
            HealthBands = MotherBrainSourceDefinitions.Palettes.HealthTableOrder
                .Select((band, state) => KeyValuePair.Create(band.Key, new MotherBrainBodyColoursDocument
                {
                    Body = ReadSet(0xADE6A2, state),
                    BackLegs = ReadSet(0xADE742, state),
                }))
                .ToDictionary(StringComparer.Ordinal),
        };

        using var stream = new MemoryStream();
        MotherBrainHealthPaletteFile.Write(stream, document);
        return stream.ToArray();

        PaletteRgb5[] ReadSet(int table, int state)
        {
            // The table holds one word pointer per state, in the
            // HealthTableOrder sequence; each points at a 15-colour set in
            // bank $AD.
            var pointer = table + state * 2;
            // Pointers are 16-bit offsets within bank $AD. For example, state 2 reads the word at
            // table + 4, then ORs in 0xAD0000.
            var colourData = 0xAD0000 | CartridgeWordReads.ReadCartridgeWord(bus, pointer);
            var rows = new PaletteRgb5[15];
            for (var i = 0; i < rows.Length; i++)
            {
                var word = CartridgeWordReads.ReadCartridgeWord(bus, colourData + i * 2);
                // Bit 15 of each colour word is ignored.
                rows[i] = PaletteRgb5.From(ColourWordCodec.FromWordIgnoringTopBit(word));
            }

            return rows;
        }
    }
}
