/*
 * Reads Crystal Flash palettes from the cartridge and writes them as a version-1 colour document.
 * Body stages come from a table of 4-byte records, where the first word of each record is a
 * palette pointer. Bubble stages come from a table of word pointers. Each pointer is joined with
 * the palette bank and read as a run of little-endian colour words.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;
using SuperMetroid.AssetExtraction.Cartridge;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Extracts the disassembly's ten body and six bubble fade stages.</summary>
public static partial class CrystalFlashColorExtractor
{
    /// <summary>
    /// Only the first word of each 4-byte body record is read as a pointer; the remaining two bytes
    /// are skipped over.
    /// </summary>
    private const int BodyRecordBytes = 4;

    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus, nameof(bus));
        var body = new PaletteRgb5[10][];
        for (int frame = 0; frame < body.Length; frame++)
        {
            int pointer = RomDataReader.ReadWordFixedBank(
                bus,
                SamusSourceDefinitions.CrystalFlashBodyRecords.Value + frame * BodyRecordBytes);
            // Each body stage is read with 10 colours and each bubble stage below with 6, matching
            // the exact shapes the file reader demands.
            body[frame] = Read(bus, pointer, 10);
        }

        var bubble = new PaletteRgb5[6][];
        for (int frame = 0; frame < bubble.Length; frame++)
        {
            int pointer = RomDataReader.ReadWordFixedBank(
                bus,
                SamusSourceDefinitions.BubblePointers.Value + frame * 2);
            bubble[frame] = Read(bus, pointer, 6);
        }

        return CrystalFlashColorFile.Write(new CrystalFlashColorDocument
        {
            Version = CrystalFlashColorFile.Version,
            Body = body,
            Bubble = bubble
        });
    }

    private static PaletteRgb5[] Read(ISnesAddressSpace bus, int pointer, int count)
    {
        // The bank value is OR'd with the 16-bit pointer to form the full address, and two bytes
        // are read per colour.
        byte[] raw = RomDataReader.ReadFixedBank(
            bus,
            SamusSourceDefinitions.PaletteBank.Value | pointer,
            count * 2);
        var stage = new PaletteRgb5[count];
        for (int color = 0; color < count; color++)
        {
            // Example: bytes 0x1F then 0x00 form the word 0x001F.
            int word = LittleEndianBytes.Word(raw[color * 2], raw[color * 2 + 1]);
            // The top bit of the word is ignored, so only the three 5-bit channels carry colour.
            stage[color] = PaletteRgb5.From(ColourWordCodec.FromWordIgnoringTopBit(word));
        }

        return stage;
    }
}
