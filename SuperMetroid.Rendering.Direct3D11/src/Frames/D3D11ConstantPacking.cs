namespace SuperMetroid.Rendering.Direct3D11.Frames;

/// <summary>The bit packing of integer constant fields into 32-bit words, the first value lowest:
/// four bytes or two halves to a word.</summary>
internal static class D3D11ConstantPacking
{
    public static uint Bytes(byte byte0, byte byte1, byte byte2, byte byte3) => byte0 | ((uint)byte1 << 8) | ((uint)byte2 << 16) | ((uint)byte3 << 24);

    public static uint Halves(ushort low, ushort high) => low | ((uint)high << 16);
    
    /// <summary>
    /// The unchecked casts keep the two's-complement bits, so -1 packs as 0xFFFF in its half.
    /// </summary>
    public static uint SignedHalves(short low, short high) => Halves(unchecked((ushort)low), unchecked((ushort)high));
}
