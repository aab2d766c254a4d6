using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Cartridge;

/// <summary>
/// 16-bit words are stored low byte first. This is the one byte-order convention for ROM and device state.
/// </summary>
public static partial class LittleEndianBytes
{
    public const int BitsPerByte = 8;

    /// <summary>
    /// The low byte comes first, so Word(0x34, 0x12) is 0x1234.
    /// </summary>
    public static ushort Word(byte low, byte high) => (ushort)(low | (high << BitsPerByte));
    public static byte LowByte(ushort word) => unchecked((byte)word);
    public static byte LowByte(this int word) => LowByte(RequireWord(word));

    /// <summary>
    /// Keeps the high byte in place: 0x1234 gives 0x1200, where HighByte gives 0x12.
    /// </summary>
    public static int HighByteInPlace(ushort word) => word & 0xFF00;
    public static byte HighByte(ushort word) => unchecked((byte)(word >> BitsPerByte));
    public static byte HighByte(this int word) => HighByte(RequireWord(word));

    /// <summary>
    /// Ints outside 0 to 0xFFFF throw instead of being truncated.
    /// </summary>
    private static ushort RequireWord(int word) => checked((ushort)Ensure.BetweenInclusive(0, 0xFFFF, word));
}
