/*
 * A positive amount, in 256ths of a floor pixel per screen pixel, by which a FloorZoom is widened
 * or narrowed. The constructor limits it to between 1 and int.MaxValue.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Spatial;

public readonly partial record struct FloorZoomStep
{
    /// <summary>
    /// A single 256th, the smallest step these units can express.
    /// </summary>
    public static FloorZoomStep Finest { get; } = new(1);

    private const int TwoHundredFiftySixthsPerFloorPixel = 256;

    [StateGraph] private readonly int twoHundredFiftySixths;

    internal FloorZoomStep(int twoHundredFiftySixths)
    {
        this.twoHundredFiftySixths = Ensure.BetweenInclusive(1, int.MaxValue, twoHundredFiftySixths);
    }

    public int TwoHundredFiftySixths => twoHundredFiftySixths;

    public static FloorZoomStep FromFloorPixelsPerScreenPixel(int numerator, int denominator) =>
        new(PowerOfTwoFraction.InFinestUnits(numerator, denominator, TwoHundredFiftySixthsPerFloorPixel));

    public override string ToString() => $"{TwoHundredFiftySixths}/{TwoHundredFiftySixthsPerFloorPixel} floor pixels per screen pixel";
}
