/*
 * Holds a 64 KiB byte space with direct indexing and range clearing, while SpcRamWords reads and
 * writes little-endian 16-bit words that wrap at the top of the space.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

internal sealed partial class SpcRam : IStateGraphNode
{
    private readonly byte[] bytes = new byte[0x10000];

    internal byte this[int address]
    {
        // Unmasked, so addresses outside 0 to 0xFFFF throw.
        get => bytes[address];
        set => bytes[address] = value;
    }

    internal void Clear(int start, int length) => Array.Clear(bytes, start, length);
}

internal static partial class SpcRamWords
{
    private const int AddressMask = 0xFFFF;

    internal static ushort Read(SpcRam ram, int address) =>
        LittleEndianBytes.Word(ram[address & AddressMask], ram[(address + 1) & AddressMask]);

    internal static void Write(SpcRam ram, int address, ushort value)
    {
        ram[address & AddressMask] = (byte)value;
        ram[(address + 1) & AddressMask] = LittleEndianBytes.HighByte(value);
    }
}
