using System;
using System.Numerics;

namespace SuperMetroid.Core.Spatial;

// Eight bits of whole pixels, eight bits of 256ths of a pixel.
// 256 steps to the pixel, so the finest thing it can say is 1/256 of a pixel.
public readonly partial record struct SignedEightEight
    : IComparable<SignedEightEight>, IUnaryNegationOperators<SignedEightEight, SignedEightEight>
{
    // One whole pixel is this many of the thing it measures in.
    private const int FractionsPerPixel = 256;

    /// <summary>
    /// Takes the raw bits, 0 to 65535; anything outside throws, so a negative quantity must arrive
    /// as its sixteen-bit two's-complement pattern.
    /// </summary>
    public SignedEightEight(int rawValue)
    {
        RawValue = checked((ushort)rawValue);
    }

    // The bits as stored: whole pixels in the high byte, 256ths of a pixel in the low byte.
    internal ushort RawValue { get; init; }

    public static SignedEightEight Zero => default;

    // The smallest step it can take: 1/256 of a pixel.
    public static SignedEightEight FinestStep => FromPixelFraction(1, FractionsPerPixel);

    // Built from a count of 256ths of a pixel.
    public static SignedEightEight FromTwoHundredFiftySixthsOfPixel(int twoHundredFiftySixths)
        => new((ushort)Ensure.BetweenInclusive(short.MinValue, short.MaxValue, twoHundredFiftySixths, nameof(twoHundredFiftySixths)));

    public static SignedEightEight FromPixelFraction(int numerator, int denominator)
        => FromTwoHundredFiftySixthsOfPixel(PowerOfTwoFraction.InFinestUnits(numerator, denominator, FractionsPerPixel));

    // The same quantity, but counted in whole pixels.
    public decimal Pixels => (decimal)InTwoHundredFiftySixthsOfPixel / FractionsPerPixel;

    public static SignedEightEight FromPixels(decimal pixels)
    {
        // Must be a whole count of 256ths inside the signed sixteen-bit range: 1.5 pixels gives
        // 384, while 0.001 pixels is rejected.
        decimal sixteenths = pixels * FractionsPerPixel;
        if (sixteenths != decimal.Truncate(sixteenths) || sixteenths < short.MinValue || sixteenths > short.MaxValue)
            throw new ArgumentOutOfRangeException(nameof(pixels), pixels, "The speed cannot keep this amount of pixels exactly.");
        return FromTwoHundredFiftySixthsOfPixel((int)sixteenths);
    }

    // Whole pixels only, no fraction.
    public static SignedEightEight FromPixels(int pixels) => FromParts(pixels, 0);

    /// <summary>
    /// The bits read as signed: raw 0xFF80 is -128, which is -0.5 pixels.
    /// </summary>
    public int InTwoHundredFiftySixthsOfPixel => (short)RawValue;

    // Any raw value, wrapped into sixteen bits: the whole pixels end up between -128 and 127.
    public static SignedEightEight Wrapped(int rawValue) => new((ushort)rawValue);
    /// <summary>
    /// Wraps, unlike unary minus: negating -128 pixels (raw 0x8000) gives back -128 pixels.
    /// </summary>
    public SignedEightEight Negated() => Wrapped(-RawValue);

    /// <summary>
    /// Reads the high byte unsigned, so -0.5 pixels gives 255.
    /// </summary>
    public int UnsignedWholePixels => RawValue >> 8;

    public int UnsignedTwoHundredFiftySixthsOfPixel => RawValue;

    /// <summary>
    /// The low byte whatever the sign: -0.5 pixels has 128 here and WholePixels -1.
    /// </summary>
    public int FractionSubpixels => RawValue & 0xFF;

    public bool IsNegative => InTwoHundredFiftySixthsOfPixel < 0;

    /// <summary><paramref name="amount"/> pointed the way this value goes: negated for a negative one.</summary>
    public int Along(int amount) => IsNegative ? -amount : amount;

    // Whole pixels, rounded toward negative infinity.
    public int WholePixels => InTwoHundredFiftySixthsOfPixel >> 8;

    public int MagnitudeInFinestSteps => Math.Abs(InTwoHundredFiftySixthsOfPixel);

    /// <summary>
    /// The fraction is dropped after taking the size, so -1.5 gives 1 where WholePixels gives -2.
    /// </summary>
    public int MagnitudeWholePixels => Math.Abs(InTwoHundredFiftySixthsOfPixel) >> 8;

    // Half the quantity, rounded toward negative infinity.
    public SignedEightEight Halved()
        => FromTwoHundredFiftySixthsOfPixel(InTwoHundredFiftySixthsOfPixel >> 1);

    // Wrapping addition of the raw values.
    public static SignedEightEight operator +(SignedEightEight velocity, SignedEightEight acceleration)
        => Wrapped(velocity.RawValue + acceleration.RawValue);

    // Wrapping multiplication.
    public static SignedEightEight operator *(SignedEightEight velocity, int factor)
        => Wrapped(velocity.InTwoHundredFiftySixthsOfPixel * factor);

    // Unlike wrapping multiplication, this fails where the result leaves the range.
    public SignedEightEight Times(int factor)
        => FromTwoHundredFiftySixthsOfPixel(checked(InTwoHundredFiftySixthsOfPixel * factor));

    // Addition that fails where the result leaves the range.
    public SignedEightEight Accelerated(SignedEightEight acceleration)
        => FromTwoHundredFiftySixthsOfPixel(InTwoHundredFiftySixthsOfPixel + acceleration.InTwoHundredFiftySixthsOfPixel);

    // Wrapping subtraction of the raw values.
    public static SignedEightEight operator -(SignedEightEight velocity, SignedEightEight deceleration)
        => Wrapped(velocity.RawValue - deceleration.RawValue);

    /// <summary>
    /// Fails for -128 pixels, whose opposite is out of range; Negated wraps instead.
    /// </summary>
    public static SignedEightEight operator -(SignedEightEight value)
        => FromTwoHundredFiftySixthsOfPixel(-value.InTwoHundredFiftySixthsOfPixel);

    /// <summary>
    /// Both counts are in 256ths, so the product is in 65536ths: 2 pixels (512) by a share of 128
    /// gives 65536, one pixel. Overflow throws.
    /// </summary>
    public SignedSixteenSixteen ScaledBy(SpeedShare share) => SignedSixteenSixteen.FromParts(checked(InTwoHundredFiftySixthsOfPixel * share.TwoHundredFiftySixths) >> 16, checked(InTwoHundredFiftySixthsOfPixel * share.TwoHundredFiftySixths) & 0xFFFF);

    public SignedSixteenSixteen ToSixteenSixteenDelta() => SignedSixteenSixteen.FromTwoHundredFiftySixthsOfPixel(InTwoHundredFiftySixthsOfPixel);

    public bool IsZero => RawValue == 0;

    // Built from its whole pixels and its 256ths of a pixel.
    public static SignedEightEight FromParts(int wholePixels, int fraction)
        => FromTwoHundredFiftySixthsOfPixel(Ensure.BetweenInclusive(sbyte.MinValue, sbyte.MaxValue, wholePixels, nameof(wholePixels))
            * FractionsPerPixel + Ensure.BetweenInclusive(byte.MinValue, byte.MaxValue, fraction, nameof(fraction)));

    // Whole quarter-pixels, rounded toward negative infinity.
    public int WholeQuarterPixels => InTwoHundredFiftySixthsOfPixel >> 6;

    // The fraction rides along; the whole part only goes as far as it may.
    public SignedEightEight WithWholePixelsAtMost(int maximumWhole)
    {
        if (WholePixels <= maximumWhole)
            return this;

        // The whole part compared is floored, and maximumWhole must lie in -128 to 127; 3.25
        // capped at 2 gives 2.25.
        return FromParts(maximumWhole, FractionSubpixels);
    }

    // The fraction alone.
    public SignedEightEight WithoutWholePixels() => FromParts(0, FractionSubpixels);

    /// <summary>
    /// Fails for -128 pixels, like unary minus.
    /// </summary>
    public SignedEightEight Magnitude() => IsNegative ? -this : this;

    // Negated where the direction given is negative.
    public SignedEightEight AlongDirectionOf(SignedEightEight direction)
        => direction.IsNegative ? -this : this;

    // This much or more in the direction of travel.
    public SignedEightEight WithSpeedAtLeast(SignedEightEight least)
    {
        // Zero counts as positive travel, so a zero speed is raised to least.
        if (!IsNegative)
            return Max(this, least);

        return Min(this, -least);
    }

    // Accelerating along the direction of travel is adding where the travel is positive and subtracting where it is negative.
    public SignedEightEight SpedUpBy(SignedEightEight acceleration) => IsNegative ? this - acceleration : this + acceleration;

    // Drag opposes travel in either direction: below zero it is added back, not subtracted.
    public SignedEightEight DraggedBy(SignedEightEight drag) => IsNegative ? this + drag : this - drag;

    // The same speed shorn of a drag, in either direction, stopping at zero.
    public SignedEightEight SlowedBy(SignedEightEight drag)
    {
        // A drag larger than the speed stops it at zero rather than reversing it.
        int magnitude = Math.Max(0, Math.Abs(InTwoHundredFiftySixthsOfPixel) - drag.InTwoHundredFiftySixthsOfPixel);
        return FromTwoHundredFiftySixthsOfPixel(IsNegative ? -magnitude : magnitude);
    }

    public SignedEightEight DividedRoundingDown(int divisor)
    {
        // DivRem truncates toward zero; stepping down on a negative remainder floors instead: -3
        // by 2 gives -2, not -1.
        int quotient = Math.DivRem(InTwoHundredFiftySixthsOfPixel, Ensure.BetweenInclusive(1, int.MaxValue, divisor, nameof(divisor)), out int remainder);
        return FromTwoHundredFiftySixthsOfPixel(remainder < 0 ? quotient - 1 : quotient);
    }

    public static SignedEightEight Min(SignedEightEight left, SignedEightEight right) => left <= right ? left : right;
    public static SignedEightEight Max(SignedEightEight left, SignedEightEight right) => left >= right ? left : right;

    /// <summary>
    /// Orders by signed value, not raw bits, so -0.5 (raw 0xFF80) sorts below 0.5.
    /// </summary>
    public int CompareTo(SignedEightEight other) => InTwoHundredFiftySixthsOfPixel.CompareTo(other.InTwoHundredFiftySixthsOfPixel);

    public static bool operator <(SignedEightEight left, SignedEightEight right) => left.CompareTo(right) < 0;
    public static bool operator >(SignedEightEight left, SignedEightEight right) => left.CompareTo(right) > 0;
    public static bool operator <=(SignedEightEight left, SignedEightEight right) => left.CompareTo(right) <= 0;
    public static bool operator >=(SignedEightEight left, SignedEightEight right) => left.CompareTo(right) >= 0;
}
