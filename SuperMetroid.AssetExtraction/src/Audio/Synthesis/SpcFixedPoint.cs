namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>
/// The driver's native 16-bit intermediate representation is 8.8 fixed
/// point: the high byte is the integer and the low byte the fraction in
/// 1/256 units. These named helpers move across that boundary without
/// changing either round-tripped byte.
/// </summary>
internal static partial class SpcFixedPoint
{
    private const int FractionBits = 8;
    private const int One = 1 << FractionBits;

    /// <summary>
    /// $1234 gives whole $12 and fraction $34.
    /// </summary>
    public static byte Whole(int value) => (byte)(value >> FractionBits);
    public static byte Fraction(int value) => (byte)value;
    public static ushort FromWhole(int whole) => (ushort)(whole << FractionBits);
    /// <summary>
    /// The fraction is not masked and must stay within 0..255, or it overlaps the whole byte.
    /// </summary>
    public static ushort Compose(int whole, int fraction) =>
        (ushort)((whole << FractionBits) | fraction);
    public static ushort WithWhole(int value, int whole) => Compose(whole, Fraction(value));
    /// <summary>
    /// 200 scaled by 128 gives 100.
    /// </summary>
    public static int Scale(int value, int fraction) => (value * fraction) >> FractionBits;
    private const int NineBitSign = 1 << FractionBits;
    /// <summary>
    /// Bit 8 of distance is the sign; only the low 8 bits of the magnitude are divided. For
    /// example, 5 over 2 ticks gives 2 remainder 1, so 0x0280; the nine-bit -5 ($1FB) gives 0xFD80.
    /// Zero ticks yields 0xFFFF for a positive distance.
    /// </summary>
    public static ushort DivideSigned(int distance, int ticks)
    {
        var magnitude = (distance & NineBitSign) != 0 ? -distance : distance;
        var wholePart = ticks != 0 ? Fraction((ushort)magnitude) / ticks : 255;
        var remainder = ticks != 0
            ? Fraction((ushort)magnitude) % ticks
            : Fraction((ushort)magnitude);
        var fractionalPart = ticks != 0
            ? Fraction((ushort)((remainder * One) / ticks))
            : 255;
        var interpolation = wholePart * One + fractionalPart;
        return (ushort)((distance & NineBitSign) != 0 ? -interpolation : interpolation);
    }
}
