using System;
using System.Numerics;

namespace SuperMetroid.Core.Spatial;

// A signed quantity of pixels held as sixteen bits of whole pixels and sixteen bits of 65536ths of a pixel.
public readonly partial record struct SignedSixteenSixteen
    : IComparable<SignedSixteenSixteen>, IUnaryNegationOperators<SignedSixteenSixteen, SignedSixteenSixteen>
{
    // One whole pixel is this many of the thing it measures in.
    private const int FractionsPerPixel = 65536;
    private const int NearReadingShift = 8;
    /// <summary>
    /// Mask of the low eight bits, the part finer than 1/256 of a pixel.
    /// </summary>
    private const int FinerThanTwoFiftySixth = 255;

    /// <summary>
    /// Takes any int: the high sixteen bits are whole pixels and the low sixteen the fraction.
    /// </summary>
    private SignedSixteenSixteen(int rawValue)
    {
        RawValue = rawValue;
    }

    // Built from its whole pixels and its 65536ths of a pixel.
    public static SignedSixteenSixteen FromParts(int wholePixels, int fraction)
        => new(Ensure.BetweenInclusive(short.MinValue, short.MaxValue, wholePixels, nameof(wholePixels)) * FractionsPerPixel + Ensure.BetweenInclusive(ushort.MinValue, ushort.MaxValue, fraction, nameof(fraction)));

    public static SignedSixteenSixteen FromWholePixels(int wholePixels) => FromParts(wholePixels, 0);

    // One sixteenth of a pixel each.
    public static SignedSixteenSixteen FromSixteenthsOfPixel(int sixteenths)
        => new(checked(sixteenths * 4096));

    /// <summary>
    /// Each 256th is 256 of the units held here; counts beyond about 8.4 million 256ths either way
    /// overflow and throw.
    /// </summary>
    public static SignedSixteenSixteen FromTwoHundredFiftySixthsOfPixel(int twoHundredFiftySixths)
        => new(checked(twoHundredFiftySixths * 256));

    public int RawValue { get; }

    public static SignedSixteenSixteen FromPixelFraction(int numerator, int denominator)
        => new(PowerOfTwoFraction.InFinestUnits(numerator, denominator, FractionsPerPixel));

    // The product of two quantities in 256ths of a pixel, which lands in 65536ths.
    public static SignedSixteenSixteen ProductOfTwoFiftySixths(int twoFiftySixths, int otherTwoFiftySixths)
        => new(checked(twoFiftySixths * otherTwoFiftySixths));

    // The same quantity, but counted in whole pixels.
    public decimal Pixels => (decimal)RawValue / FractionsPerPixel;

    public static SignedSixteenSixteen FromPixels(decimal pixels)
    {
        // Must be a whole count of 65536ths within int: 0.5 pixels gives 32768, while 1/3 of a
        // pixel is rejected.
        decimal sixteenths = pixels * FractionsPerPixel;
        if (sixteenths != decimal.Truncate(sixteenths) || sixteenths < int.MinValue || sixteenths > int.MaxValue)
            throw new ArgumentOutOfRangeException(nameof(pixels), pixels, "The displacement cannot keep this amount of pixels exactly.");
        return new SignedSixteenSixteen((int)sixteenths);
    }

    public static SignedSixteenSixteen Zero => default;
    public static SignedSixteenSixteen OnePixel => FromWholePixels(1);

    // This many whole pixels spread over this many updates, rounded down.
    public static SignedSixteenSixteen Covering(int wholePixels, int updates)
        => new(checked((int)((long)Ensure.BetweenInclusive(ushort.MinValue, ushort.MaxValue, wholePixels, nameof(wholePixels)) * FractionsPerPixel / Ensure.BetweenInclusive(1, int.MaxValue, updates, nameof(updates)))));

    /// <summary>
    /// High half read unsigned, so -1 pixel gives 65535.
    /// </summary>
    public ushort UnsignedWholePixels => (ushort)(RawValue >> 16);

    /// <summary>
    /// Floored like the shift: -0.5 pixels reads as -1 here, with Fraction 32768.
    /// </summary>
    public int WholePixels => (short)(RawValue >> 16);
    public ushort Fraction => (ushort)RawValue;

    // The whole pixels replaced, the fraction kept.
    public SignedSixteenSixteen WithWholePixels(int wholePixels) => FromParts(wholePixels, Fraction);
    public SignedSixteenSixteen WithFraction(int fraction)      => FromParts(WholePixels, fraction);

    // The whole pixels of another quantity, this one's fraction kept.
    public SignedSixteenSixteen WithWholePixelsOf(SignedSixteenSixteen speed) => WithWholePixels(speed.WholePixels);

    /// <summary>
    /// Only the whole part flips: -1.25, held as -2 and 0.75, becomes 2.75.
    /// </summary>
    public SignedSixteenSixteen WithWholePixelsReversed() => WithWholePixels(-WholePixels);

    /// <summary><paramref name="speed"/> pointed the way this value points: negated when this is negative.</summary>
    public SignedSixteenSixteen Along(SignedSixteenSixteen speed) => IsNegative ? -speed : speed;

    // Whether the whole pixels, in either direction, reach the other's whole pixels.
    public bool WholePixelsReachEitherWay(SignedSixteenSixteen speed) => Math.Abs(WholePixels) >= speed.WholePixels;

    // The fraction alone.
    public SignedSixteenSixteen WithoutWholePixels() => FromParts(0, Fraction);

    // The whole pixels alone.
    public SignedSixteenSixteen WithoutFraction() => FromParts(WholePixels, 0);

    // Lowered to that many whole pixels only where it currently lies beyond; nothing where it does not.
    public SignedSixteenSixteen WithWholePixelsAtMost(int maximumWhole)
    {
        // The fraction stays, so the result can pass maximumWhole by under a pixel: 5.5 capped at
        // 3 gives 3.5.
        if (WholePixels <= maximumWhole)
            return this;

        return WithWholePixels(maximumWhole);
    }

    // Raised to that many whole pixels only where it currently lies below; nothing where it does not.
    public SignedSixteenSixteen WithWholePixelsAtLeast(int minimumWhole)
    {
        // Likewise -3.5, held as -4 and 0.5, raised to -3 gives -2.5.
        if (WholePixels >= minimumWhole)
            return this;

        return WithWholePixels(minimumWhole);
    }

    public SignedSixteenSixteen WithWholePixelsAtMost(SignedSixteenSixteen most) => WithWholePixelsAtMost(most.WholePixels);

    public SignedSixteenSixteen WithWholePixelsAtLeast(SignedSixteenSixteen least) => WithWholePixelsAtLeast(least.WholePixels);

    // Wrapping addition of the raw values, carrying from the fraction into the whole pixels.
    public static SignedSixteenSixteen operator +(SignedSixteenSixteen left, SignedSixteenSixteen right) => new(left.RawValue + right.RawValue);

    // Wrapping subtraction of the raw values.
    public static SignedSixteenSixteen operator -(SignedSixteenSixteen left, SignedSixteenSixteen right) => new(left.RawValue - right.RawValue);

    // Wrapping multiplication.
    public static SignedSixteenSixteen operator *(SignedSixteenSixteen value, int factor) => new(value.RawValue * factor);

    public static SignedSixteenSixteen operator -(SignedSixteenSixteen value) => new(-value.RawValue);

    public bool IsNegative => RawValue < 0;
    public bool IsZero => RawValue == 0;

    public bool IsPositive => RawValue > 0;

    // The same quantity counted in 256ths of a pixel, rounded toward negative infinity.
    public int InTwoFiftySixths => RawValue >> 8;

    // The part finer than 1/256 of a pixel dropped.
    public SignedSixteenSixteen RoundedDownToTwoFiftySixths() => new(RawValue & -0x100);

    /// <summary>
    /// Bits finer than 1/256 are dropped first; 256ths times the share's 256ths land in 65536ths.
    /// Overflow throws.
    /// </summary>
    public SignedSixteenSixteen ScaledBy(SpeedShare share) => new(checked(InTwoFiftySixths * share.TwoHundredFiftySixths));

    public SignedSixteenSixteen DividedInTwoFiftySixths(int divisor)
    {
        // Floors rather than truncating: -3/256 divided by 2 gives -2/256. The result is always a
        // multiple of 1/256.
        int quotient = Math.DivRem(InTwoFiftySixths, Ensure.BetweenInclusive(1, int.MaxValue, divisor, nameof(divisor)), out int remainder);
        return FromTwoHundredFiftySixthsOfPixel(remainder < 0 ? quotient - 1 : quotient);
    }

    // Not more than that many 256ths; the part finer than 1/256 of a pixel is kept.
    public SignedSixteenSixteen WithTwoFiftySixthsAtMost(SignedSixteenSixteen limit)
    {
        if (InTwoFiftySixths <= limit.InTwoFiftySixths)
            return this;

        // The low eight bits are kept, so the result can exceed the limit by up to 255/65536 of a
        // pixel.
        return new SignedSixteenSixteen(checked((limit.InTwoFiftySixths << 8) + (RawValue & FinerThanTwoFiftySixth)));
    }

    // The whole pixels clamped, the fraction kept.
    public SignedSixteenSixteen WithWholePixelsClamped(int minimumWhole, int maximumWhole)
        => FromParts(Math.Clamp(WholePixels, minimumWhole, maximumWhole), Fraction);

    // Its size as a distance rather than a motion.
    public UnsignedSixteenSixteen Magnitude() => UnsignedSixteenSixteen.FromDisplacement(IsNegative ? -this : this);

    public static SignedSixteenSixteen Min(SignedSixteenSixteen left, SignedSixteenSixteen right) => left <= right ? left : right;

    /// <summary>
    /// Raw values hold the quantity in two's complement, so comparing them orders by signed value.
    /// </summary>
    public int CompareTo(SignedSixteenSixteen other) => RawValue.CompareTo(other.RawValue);

    public static bool operator <(SignedSixteenSixteen left, SignedSixteenSixteen right) => left.CompareTo(right) < 0;
    public static bool operator >(SignedSixteenSixteen left, SignedSixteenSixteen right) => left.CompareTo(right) > 0;
    public static bool operator <=(SignedSixteenSixteen left, SignedSixteenSixteen right) => left.CompareTo(right) <= 0;
    public static bool operator >=(SignedSixteenSixteen left, SignedSixteenSixteen right) => left.CompareTo(right) >= 0;
}
