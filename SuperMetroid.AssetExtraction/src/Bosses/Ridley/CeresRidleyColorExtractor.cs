/*
 * Reads Ceres Ridley's palettes from the cartridge address space and passes them to
 * CeresRidleyColorFile.Write, which returns JSON bytes. Extract names the start address and shape
 * of each table. ReadRows splits a table into equal rows, and ReadRgb5 turns one row's bytes into
 * colours.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Bosses.Ridley;

using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Video;

/// <summary>Extracts the body, eye, health, and Baby Metroid palettes used by Ceres Ridley.</summary>
[StateGraph]
public static partial class CeresRidleyColorExtractor
{
    /// <summary>
    /// Version 6 and every row and colour count here must match the checks in
    /// CeresRidleyColorFile.Read, or the written file is rejected when read back.
    /// </summary>
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Core.Ensure.NotNull(bus);
        // Each health row is 14 colours, which is 28 bytes, so row 2 starts 56 bytes past its
        // table. The rows are read in HealthTableOrder and keyed by each band's Key.
        return CeresRidleyColorFile.Write(new CeresRidleyColorDocument
        {
            Version = 6,
            Start = ReadRgb5(bus, 0xA6E16F, 32),
            EyeFade = ReadRows(bus, 0xA6E2AA, 16, 3),
            BodyFade = ReadRows(bus, 0xA6E30A, 16, 11),
            Health = Rgb5Rows.KeyedInTableOrder(
                RidleySourceDefinitions.Ceres.HealthTableOrder,
                band => band.Key,
                row => ReadRgb5(bus, 0xA6E46A + row * 14 * 2, 14)),
            Alarm = ReadRows(bus, 0xA6C1DF, 16, 3),
            RetreatBg = ReadRgb5(bus, 0xA6A9E3, 15),
            RetreatShared = ReadRgb5(bus, 0xA6AA01, 8),
            BabyShades = CeresBabyCartridgeShades.FromSteps(ReadRows(bus, 0xA6E1F1, 4, 15))
        });
    }

    private static PaletteRgb5[][] ReadRows(ISnesAddressSpace bus, int source, int rows, int colorsPerRow)
    {
        var result = new PaletteRgb5[rows][];
        // Rows sit back to back at two bytes per colour. With 11 colours a row, row 3 begins 66
        // bytes after source.
        for (var row = 0; row < rows; row++)
            result[row] = ReadRgb5(bus, source + row * colorsPerRow * 2, colorsPerRow);
        return result;
    }

    private static PaletteRgb5[] ReadRgb5(ISnesAddressSpace bus, int source, int count)
    {
        var data = RomDataReader.ReadFixedBank(bus, source, count * 2);
        var colors = new PaletteRgb5[count];
        for (var i = 0; i < count; i++)
        {
            // Each colour is one two-byte word, and the first byte of the pair is its low byte.
            var word = LittleEndianBytes.Word(data[i * 2], data[i * 2 + 1]);
            colors[i] = PaletteRgb5.From(ColourWordCodec.FromWordIgnoringTopBit(word));
        }
        return colors;
    }
}
