/*
 * Reads the three suit palettes from the cartridge and serialises them, with the format version,
 * into a SamusSuitColorDocument byte stream. Each palette is 32 bytes at a fixed-bank address,
 * decoded as sixteen little-endian colour words with the top bit dropped. SamusSuitListLayout
 * fixes the roster order Power, Varia, Gravity and turns a position-indexed lookup into an
 * ordinal-keyed dictionary of installed-suit keys.
 */
using System.Collections.Immutable;
using System.Runtime.InteropServices;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Colours;

namespace SuperMetroid.AssetExtraction.Samus;

/// One palette per suit, roster order.
[StateGraph]
public sealed partial record SamusSuitColorDocument
{
    public required int Version { get; init; }
    public required PaletteRgb5[] Power { get; init; }
    public required PaletteRgb5[] Varia { get; init; }
    public required PaletteRgb5[] Gravity { get; init; }
}

/// The sixteen colours of each suit palette, read from the cartridge.
[StateGraph]
public static partial class SamusSuitColorExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus);

        return SamusSuitColorFile.Write(new SamusSuitColorDocument
        {
            Version = SamusSuitColorFile.Version,
            Power = ReadSuitPalette(SamusSourceDefinitions.PowerSuitPalette.Value),
            Varia = ReadSuitPalette(SamusSourceDefinitions.VariaSuitPalette.Value),
            Gravity = ReadSuitPalette(SamusSourceDefinitions.GravitySuitPalette.Value),
        });

        PaletteRgb5[] ReadSuitPalette(int address)
        {
            // 32 bytes is sixteen colours at two bytes per colour word.
            var bytes = RomDataReader.ReadFixedBank(bus, address, 32);
            var palette = new PaletteRgb5[16];
            for (var i = 0; i < palette.Length; i++)
            {
                // Colour i takes bytes 2i and 2i+1, low byte first; colour 3, for example, reads
                // bytes 6 and 7.
                var word = LittleEndianBytes.Word(bytes[i * 2], bytes[(i * 2) + 1]);
                palette[i] = PaletteRgb5.From(ColourWordCodec.FromWordIgnoringTopBit(word));
            }

            return palette;
        }
    }
}

/// The suit roster in order, and per-suit entries keyed by installed-suit key.
[StateGraph]
public static partial class SamusSuitListLayout
{
    public static ImmutableArray<SamusSuit> Order { get; } = ImmutableCollectionsMarshal.AsImmutableArray(
    [
        SamusSuit.Power,
        SamusSuit.Varia,
        SamusSuit.Gravity,
    ]);

    /// <summary>
    /// The entries function is called with each suit's position in Order (0 Power, 1 Varia, 2
    /// Gravity), so its indexing must match that order. Keys are compared ordinally, and two suits
    /// giving the same key would make ToDictionary throw.
    /// </summary>
    internal static Dictionary<string, T> BySuit<T>(Func<int, T> entries) =>
        Order.Select((suit, place) => KeyValuePair.Create(SamusSuitKeys.Installed.Of(suit), entries(place)))
             .ToDictionary(pair => pair.Key, pair => pair.Value, StringComparer.Ordinal);
}
