using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// An energy total kept as whole energy plus a fraction of an energy unit.
/// </summary>
public readonly partial record struct EnergyAmount
{
    /// <summary>
    /// Energy reuses the pixel fixed-point type. Whole energy maps to whole pixels, and the energy
    /// fraction maps to the pixel fraction.
    /// </summary>
    private readonly UnsignedSixteenSixteen _amount;

    /// <summary>
    /// Private, so callers build amounts through FromEnergy, FromEnergyFraction or the operators.
    /// </summary>
    private EnergyAmount (UnsignedSixteenSixteen amount)
    {
        _amount = amount;
    }

    /// <summary>The same amount of energy as a whole value.</summary>
    public static EnergyAmount FromEnergy (int energy) =>
        new(UnsignedSixteenSixteen.FromWholePixels(energy));

    /// <summary>An amount of energy written as a fraction of an energy unit.</summary>
    public static EnergyAmount FromEnergyFraction (int numerator, int denominator) =>
        new(UnsignedSixteenSixteen.FromPixelFraction(numerator, denominator));

    /// <summary>How many whole energy units.</summary>
    public int WholeEnergy => _amount.Whole;

    /// <summary>The fraction of an energy unit past <see cref="WholeEnergy"/>.</summary>
    internal int FractionParts => _amount.Fraction;

    /// <summary>The two amounts' sum.</summary>
    public static EnergyAmount operator + (EnergyAmount left, EnergyAmount right) =>
        new(left._amount + right._amount);

    /// <summary>The amount divided the way suits divide energy, by a divisor given in 256ths.</summary>
    public EnergyAmount DividedAsSuitsDivide (int divisor) =>
        new(_amount.DividedInTwoFiftySixths(divisor));
}
