/*
 * Checks the conversion between cartridge colour words and colours. Red, green and blue are
 * five-bit fields taken from the low bits up, and each word converts back to itself. Building a
 * colour refuses the top bit, while reading a cartridge word drops it. A palette run is read from
 * the bus as consecutive words.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Tests.AssetExtraction;

public class PaletteDecodingTests
{
    [Theory]
    [InlineData(0x001F, 31, 0, 0)]
    [InlineData(0x03E0, 0, 31, 0)]
    [InlineData(0x7C00, 0, 0, 31)]
    [InlineData(0x294A, 10, 10, 10)]
    public void ColourWordsHoldRedGreenAndBlueFromTheLowBits(ushort word, int red, int green, int blue)
    {
        // 0x294A splits as 10 | 10 << 5 | 10 << 10, which puts level 10 in each of the three
        // fields.
        PaletteRgb5 levels = PaletteRgb5.From(ColourWordCodec.FromWord(word));
        Assert.Equal((red, green, blue), (levels.Red, levels.Green, levels.Blue));
        Assert.Equal(word, ColourWordCodec.ToWord(ColourWordCodec.FromWord(word)));
    }

    [Fact]
    public void BuiltWordsMayNotSetTheTopBitButCartridgeWordsIgnoreIt()
    {
        // 0x801F is 0x001F with bit 15 set: FromWord throws on it, while FromWordIgnoringTopBit
        // clears it and yields pure red.
        Assert.Throws<ArgumentOutOfRangeException>(() => ColourWordCodec.FromWord(0x801F));
        Assert.Equal(ColourWordCodec.FromWord(0x001F), ColourWordCodec.FromWordIgnoringTopBit(0x801F));
    }

    [Fact]
    public void PaletteRunsAreReadFromTheCartridgeLowByteFirst()
    {
        // The fourth word, 0x83E0, has its top bit set and must come back as 0x03E0, so the run
        // reader drops that bit too.
        var bus = new TestCartridge(0x20).Words(0x9B, 0xA360, 0x0000, 0x001F, 0x83E0, 0x7C00).Bus();
        RgbColor[] colours = CartridgePaletteImporter.ReadColours(bus, 0x9B_A360, 4);
        Assert.Equal(
            [ColourWordCodec.FromWord(0x0000), ColourWordCodec.FromWord(0x001F), ColourWordCodec.FromWord(0x03E0), ColourWordCodec.FromWord(0x7C00)],
            colours);
    }
}
