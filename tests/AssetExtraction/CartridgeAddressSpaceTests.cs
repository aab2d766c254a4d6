/*
 * Checks how CartridgeImportAddressSpace maps 24-bit bus addresses onto a LoROM image, skips a
 * 0x200-byte copier header in reads and in its SHA-256 digest, and refuses addresses with no
 * cartridge byte. Also checks that SnesAddress arithmetic and fixed-bank reads stay within one
 * bank.
 */
using SuperMetroid.AssetExtraction.Cartridge;

namespace SuperMetroid.Tests.AssetExtraction;

public class CartridgeAddressSpaceTests
{
    [Fact]
    public void LoRomBanksMapThirtyTwoKibibytesEachAndTheUpperBanksMirrorTheLower()
    {
        byte[] image = new byte[4 * 0x8000];
        image[0x0000] = 0x11;
        image[0x7FFF] = 0x22;
        image[0x8000] = 0x33;
        image[3 * 0x8000 + 0x1234] = 0x44;
        var bus = new CartridgeImportAddressSpace(image);

        Assert.Equal(0x11, bus.ReadCartridgeByte(0x80_8000));
        Assert.Equal(0x22, bus.ReadCartridgeByte(0x80_FFFF));
        Assert.Equal(0x33, bus.ReadCartridgeByte(0x81_8000));
        // Bank $83 is the image's fourth 0x8000 block and offset $9234 lies 0x1234 into its ROM
        // half, giving 3 × 0x8000 + 0x1234.
        Assert.Equal(0x44, bus.ReadCartridgeByte(0x83_9234));
        // Bank $00 mirrors $80, and the low half of a bank reads its ROM half.
        Assert.Equal(0x44, bus.ReadCartridgeByte(0x03_9234));
        Assert.Equal(0x11, bus.ReadCartridgeByte(0x80_0000));
    }

    [Fact]
    public void ACopierHeaderInFrontOfTheBanksIsSkipped()
    {
        byte[] image = new byte[0x200 + 0x8000];
        // The first byte after the header is what $80:8000 reads, and ByteCount counts only the
        // banks.
        image[0x200] = 0x5A;
        var bus = new CartridgeImportAddressSpace(image);
        Assert.Equal(0x8000, bus.ByteCount);
        Assert.Equal(0x5A, bus.ReadCartridgeByte(0x80_8000));
    }

    [Fact]
    public void TheImageDigestLeavesTheCopierHeaderOutAndTellsImagesApart()
    {
        byte[] image = new byte[0x8000];
        image[0x10] = 0x5A;
        byte[] headered = new byte[0x200 + 0x8000];
        // A non-zero header byte makes the equal digest show that the header is left out, not
        // merely empty.
        headered[0x7] = 0xFF;
        image.CopyTo(headered, 0x200);
        byte[] other = (byte[])image.Clone();
        other[0x10] = 0x5B;

        string digest = new CartridgeImportAddressSpace(image).Sha256;
        // The digest is the uppercase hex of SHA-256 over the image bytes.
        Assert.Equal(Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(image)), digest);
        Assert.Equal(digest, new CartridgeImportAddressSpace(headered).Sha256);
        Assert.NotEqual(digest, new CartridgeImportAddressSpace(other).Sha256);
    }

    [Fact]
    public void WorkRamAndAddressesPastTheImageHoldNoCartridgeBytes()
    {
        var bus = new CartridgeImportAddressSpace(new byte[2 * 0x8000]);
        // $7E is work RAM, $82:8000 would be the third bank of a two-bank image, and 0x1_00_0000
        // lies past the 24-bit bus.
        Assert.Throws<ArgumentOutOfRangeException>(() => bus.ReadCartridgeByte(0x7E_0000));
        Assert.Throws<ArgumentOutOfRangeException>(() => bus.ReadCartridgeByte(0x82_8000));
        Assert.Throws<ArgumentOutOfRangeException>(() => bus.ReadCartridgeByte(0x1_00_0000));
    }

    [Fact]
    public void AddressesKeepTheirBankAndWrapWithinIt()
    {
        SnesAddress address = SnesAddress.FromBusAddress(0xA6_FFFE);
        Assert.Equal(0xA6, address.Bank);
        Assert.Equal(0xFFFE, address.Offset);
        Assert.Equal(0xA6_FFFE, address.Value);
        // Adding 3 to $A6:FFFE wraps to $A6:0001 instead of carrying into bank $A7.
        Assert.Equal(new SnesAddress(0xA6, 0x0001), address.AddWithinBank(3));
        Assert.Equal("$A6:FFFE", address.ToString());
    }

    [Fact]
    public void FixedBankReadsStayInTheirBank()
    {
        var bus = new TestCartridge(2)
            .At(0x80, 0xFFFF, 0x34)
            .At(0x80, 0x0000, 0x12)
            .At(0x81, 0x8000, 0x99)
            .Bus();
        // The word's high byte comes from the start of the same bank, not the next one.
        Assert.Equal(0x1234, bus.ReadWordFixedBank(0x80_FFFF));
        // The 0x99 at $81:8000 appears in neither result, showing the read stays in bank $80.
        Assert.Equal(new byte[] { 0x34, 0x12 }, bus.ReadFixedBank(0x80_FFFF, 2));
    }
}
