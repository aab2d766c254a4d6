using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// How far a Power Bomb's grow routine has actually grown the hitbox: pixels AND 1/256
/// fraction of a pixel, together, never one without the other.
/// </summary>
[StateGraph]
public readonly partial record struct PowerBombRadius : IComparable<PowerBombRadius>
{
    /// <summary>
    /// One past the largest whole-pixel value of 255, so no radius ever equals it.
    /// </summary>
    public const int UnreachedPixels = 256;
    public const int GlowColorBandPixels = 8;

    internal const int FractionsPerPixel = 256;

    private PowerBombRadius(int wholePixels, int fraction)
    {
        WholePixels = wholePixels;
        Fraction = fraction;
    }

    public int WholePixels { get; }
    public int Fraction { get; }

    /// <summary>
    /// Integer division floors, so 100 px falls in band 12, which covers 96..103 px.
    /// </summary>
    public int GlowColorBand => WholePixels / GlowColorBandPixels;

    public static PowerBombRadius Zero => default;

    /// <summary>
    /// Both parts are capped at 255, so the largest radius is 255 px 255/256, which is exactly
    /// 65535 in fractions.
    /// </summary>
    internal static PowerBombRadius FromPixels(int wholePixels, int fraction) =>
        new(Ensure.BetweenInclusive(0, FractionsPerPixel - 1, wholePixels, nameof(wholePixels)),
            Ensure.BetweenInclusive(0, FractionsPerPixel - 1, fraction, nameof(fraction)));

    public static PowerBombRadius FromWholePixels(int pixels) => FromPixels(pixels, 0);

    public static PowerBombRadius FromPixelFraction(int numerator, int denominator) =>
        Of(PowerOfTwoFraction.InFinestUnits(numerator, denominator, FractionsPerPixel));

    /// <summary>
    /// Addition CARRIES — <c>100 px 250/256 + 10 px 10/256</c> is
    /// <c>111 px 4/256</c>, not <c>110 px 260/256</c>, which is not a radius at all.
    /// </summary>
    public static PowerBombRadius operator +(PowerBombRadius left, PowerBombRadius right) =>
        Of(left.InFractions + right.InFractions);

    public static PowerBombRadius operator -(PowerBombRadius left, PowerBombRadius right) =>
        Of(left.InFractions - right.InFractions);

    public static bool operator <(PowerBombRadius left, PowerBombRadius right) => left.CompareTo(right) < 0;
    public static bool operator >(PowerBombRadius left, PowerBombRadius right) => left.CompareTo(right) > 0;

    /// <summary>Whole pixels floored — what the hitbox actually is once the fraction carries.</summary>
    public int WholePixelsGrownBy(PowerBombRadius speed) => (InFractions + speed.InFractions) / FractionsPerPixel;

    public int CompareTo(PowerBombRadius other) => InFractions.CompareTo(other.InFractions);

    public override string ToString() => $"{WholePixels} {Fraction}/{FractionsPerPixel} px";

    /// <summary>
    /// Example: 100 px 250/256 is 100 * 256 + 250 = 25850.
    /// </summary>
    private int InFractions => WholePixels * FractionsPerPixel + Fraction;

    private static PowerBombRadius Of(int fractions)
    {
        // 65535 is 255 px 255/256; a subtraction below zero or a sum past this is rejected here
        // rather than wrapping or going negative.
        var checkedFractions = Ensure.BetweenInclusive(0, 65535, fractions, nameof(fractions));
        // Splitting back is what carries: 28420 fractions become 111 px 4/256.
        return new(checkedFractions / FractionsPerPixel,
            checkedFractions % FractionsPerPixel);
    }
}
