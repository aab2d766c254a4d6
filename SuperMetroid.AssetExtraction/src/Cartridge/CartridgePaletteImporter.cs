using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Cartridge;

/// <summary>
/// Reads runs of cartridge colour words (BGR555, low byte first; the top bit ignored) as colours.
/// </summary>
internal static partial class CartridgePaletteImporter
{
    /// <summary>The <paramref name="count"/> colours from <paramref name="address"/>, two bytes each.</summary>
    internal static RgbColor[] ReadColours(ISnesAddressSpace bus, int address, int count)
    {
        Ensure.NotNull(bus, nameof(bus));
        ArgumentOutOfRangeException.ThrowIfNegative(count);
        var colours = new RgbColor[count];
        for (int index = 0; index < count; index++)
            colours[index] = ColourWordCodec.FromWordIgnoringTopBit(bus.ReadCartridgeWord(address + index * 2));
        return colours;
    }

    /// <summary>The same colours as their five-bit levels.</summary>
    internal static PaletteRgb5[] ReadRgb5(ISnesAddressSpace bus, int address, int count) =>
        [.. ReadColours(bus, address, count).Select(PaletteRgb5.From)];

    /// <summary>Writes <paramref name="length"/> colours from <paramref name="address"/> into CGRAM from its first colour.</summary>
    internal static void LoadToCgram(IPaletteColors cgram, ISnesAddressSpace bus, int address, int length)
    {
        Ensure.NotNull(cgram, nameof(cgram));
        RgbColor[] colours = ReadColours(bus, address, length);
        for (int index = 0; index < colours.Length; index++)
            cgram.SetColor(index, colours[index]);
    }
}
