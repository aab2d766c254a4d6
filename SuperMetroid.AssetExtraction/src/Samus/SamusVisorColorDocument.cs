/*
 * Reads 12 bytes of visor colour words from the cartridge, decodes each little-endian word with
 * the top bit dropped, and serialises them with the format version. The first half of the colours
 * becomes Widening and the rest Cycle. InReaderOrder joins them back in that same order.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Samus.Artwork;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Samus;

/// Two 3-colour halves of the visor colours -- widening, then cycle -- in the order
/// the reader reads them back.
[StateGraph]
public sealed partial record SamusVisorColorDocument
{
    public required int Version { get; init; }
    public required PaletteRgb5[] Widening { get; init; }
    public required PaletteRgb5[] Cycle { get; init; }

    /// <summary>
    /// Returns a fresh array with Widening at index 0 and Cycle right after it, so three plus three
    /// puts Cycle at indices 3 to 5. Callers get a copy, not the property arrays.
    /// </summary>
    internal PaletteRgb5[] InReaderOrder()
    {
        var widening = Widening;
        var cycle = Cycle;
        var index = 0;
        var sources = new PaletteRgb5[widening.Length + cycle.Length];
        var span = widening.AsSpan();
        span.CopyTo(sources.AsSpan(index, span.Length));
        index += span.Length;
        span = cycle.AsSpan();
        span.CopyTo(sources.AsSpan(index, span.Length));

        return sources;
    }
}

/// Six visor colours read from the cartridge, split into widening and cycle halves.
[StateGraph]
public static partial class SamusVisorColorExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus);

        // The 12 bytes cover six two-byte colour words, so ColorCount must not exceed six or the
        // loop indexes past the buffer.
        var bytes = RomDataReader.ReadFixedBank(bus, SamusSourceDefinitions.VisorColors.Value, 12);
        var colours = new PaletteRgb5[SamusVisorColorFormat.ColorCount];
        for (var i = 0; i < colours.Length; i++)
        {
            var word = LittleEndianBytes.Word(bytes[i * 2], bytes[(i * 2) + 1]);
            colours[i] = PaletteRgb5.From(ColourWordCodec.FromWordIgnoringTopBit(word));
        }

        return SamusVisorColorFile.Write(new SamusVisorColorDocument
        {
            Version = SamusVisorColorFile.Version,
            Widening = colours[..(colours.Length / 2)],
            Cycle = colours[(colours.Length / 2)..],
        });
    }
}
