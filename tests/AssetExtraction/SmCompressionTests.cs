using SuperMetroid.AssetExtraction.Compression;

namespace SuperMetroid.Tests.AssetExtraction;

public class SmCompressionTests
{
    private static byte[] Expand(params byte[] stream) =>
        SmCompression.Decompress(new TestCartridge(2).At(0x80, 0x8000, stream).Bus(), 0x80_8000, 0x10000, 0x10000);

    [Fact]
    public void LiteralRepeatPairAndSequenceExpandInOrder()
    {
        byte[] output = Expand(
            0x02, 0x10, 0x11, 0x12, // three literal bytes
            0x23, 0xAA,             // 0xAA four times
            0x44, 0x01, 0x02,       // the pair 01 02 alternating over five bytes
            0x62, 0xFE,             // an incrementing run of three from 0xFE
            0xFF);
        Assert.Equal(new byte[] { 0x10, 0x11, 0x12, 0xAA, 0xAA, 0xAA, 0xAA, 0x01, 0x02, 0x01, 0x02, 0x01, 0xFE, 0xFF, 0x00 }, output);
    }

    [Fact]
    public void CopiesReadTheOutputAbsolutelyRelativelyAndInverted()
    {
        byte[] output = Expand(
            0x03, 0x01, 0x02, 0x03, 0x04, // 01 02 03 04
            0x81, 0x01, 0x00,             // two bytes from output position 1: 02 03
            0xA1, 0x00, 0x00,             // two inverted bytes from position 0: FE FD
            0xC2, 0x06,                   // three bytes from six back: 03 04 02
            0xFF);
        Assert.Equal(new byte[] { 0x01, 0x02, 0x03, 0x04, 0x02, 0x03, 0xFE, 0xFD, 0x03, 0x04, 0x02 }, output);
    }

    [Fact]
    public void LongHeaderCarriesATenBitLengthAndItsOwnCommand()
    {
        // 111 001 01 + 0x2B: a byte repeat of 0x12C + 1 = 300 bytes, then the inverted relative copy
        // only a long header can name.
        byte[] output = Expand(0xE5, 0x2B, 0x7E, 0xFC, 0x02, 0x03, 0xFF);
        Assert.Equal(303, output.Length);
        Assert.All(output.Take(300), value => Assert.Equal(0x7E, value));
        Assert.Equal(new byte[] { 0x81, 0x81, 0x81 }, output[300..]);
    }

    [Fact]
    public void AStreamThatOverrunsItsLimitsIsRefused()
    {
        var bus = new TestCartridge(2).At(0x80, 0x8000, 0x3F, 0x00, 0xFF).Bus();
        Assert.Throws<InvalidDataException>(() => SmCompression.Decompress(bus, 0x80_8000, 16, 0x100));
        Assert.Throws<InvalidDataException>(() => SmCompression.Decompress(bus, 0x80_8000, 0x100, 2));
    }

    [Fact]
    public void ACopyFromBeforeTheOutputIsRefused()
    {
        var bus = new TestCartridge(2).At(0x80, 0x8000, 0x00, 0x55, 0xC0, 0x02, 0xFF).Bus();
        Assert.Throws<InvalidDataException>(() => SmCompression.Decompress(bus, 0x80_8000, 0x100, 0x100));
    }
}
