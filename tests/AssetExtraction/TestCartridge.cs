using SuperMetroid.AssetExtraction.Cartridge;

namespace SuperMetroid.Tests.AssetExtraction;

/// <summary>A LoROM cartridge image the tests build themselves, byte by byte.</summary>
internal sealed class TestCartridge
{
    private const int BankBytes = 0x8000;

    private readonly byte[] image;

    /// <param name="banks">How many 32 KiB banks the image holds.</param>
    internal TestCartridge(int banks) => image = new byte[banks * BankBytes];

    /// <summary>Writes <paramref name="bytes"/> where bank <paramref name="bank"/>, offset <paramref name="offset"/> maps the image.</summary>
    internal TestCartridge At(int bank, int offset, params byte[] bytes)
    {
        bytes.CopyTo(image, (bank & 0x7F) * BankBytes + (offset & 0x7FFF));
        return this;
    }

    /// <summary>Writes little-endian words from bank <paramref name="bank"/>, offset <paramref name="offset"/>.</summary>
    internal TestCartridge Words(int bank, int offset, params ushort[] words)
    {
        for (int index = 0; index < words.Length; index++)
            At(bank, offset + index * 2, (byte)words[index], (byte)(words[index] >> 8));
        return this;
    }

    internal byte[] Image => image;

    internal CartridgeImportAddressSpace Bus() => new(image);
}
