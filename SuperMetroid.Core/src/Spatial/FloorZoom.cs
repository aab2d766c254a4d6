/*
 * Stores a floor zoom as a whole count of 256ths of a floor pixel per screen pixel, so that steps
 * add, subtract and compare exactly. Every factory and step method ends in the internal
 * constructor, which runs the count through Ensure.AtLeastZero. Checked arithmetic turns an int
 * overflow into an OverflowException instead of wrapping.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Spatial;

public readonly partial record struct FloorZoom : IComparable<FloorZoom>
{
    public static FloorZoom OwnSize { get; } = new(TwoHundredFiftySixthsPerFloorPixel);

    private const int TwoHundredFiftySixthsPerFloorPixel = 256;

    [StateGraph] private readonly int twoHundredFiftySixths;

    internal FloorZoom(int twoHundredFiftySixths)
    {
        this.twoHundredFiftySixths = Ensure.AtLeastZero(twoHundredFiftySixths);
    }

    internal int TwoHundredFiftySixths => twoHundredFiftySixths;

    public static FloorZoom FromFloorPixelsPerScreenPixel(int floorPixels) =>
        new(checked(Ensure.AtLeastZero(floorPixels) * TwoHundredFiftySixthsPerFloorPixel));

    public static FloorZoom FromFloorPixelsPerScreenPixel(int numerator, int denominator) =>
        new(PowerOfTwoFraction.InFinestUnits(numerator, denominator, TwoHundredFiftySixthsPerFloorPixel));

    /// <summary>
    /// Integer division truncates, so 640 gives 2 here, while FloorPixelsPerScreenPixel gives 2.5.
    /// </summary>
    public int WholeFloorPixelsPerScreenPixel => TwoHundredFiftySixths / TwoHundredFiftySixthsPerFloorPixel;
    public double FloorPixelsPerScreenPixel => (double)TwoHundredFiftySixths / TwoHundredFiftySixthsPerFloorPixel;

    public FloorZoom Widened(FloorZoomStep step) => new(checked(TwoHundredFiftySixths + step.TwoHundredFiftySixths));
    public FloorZoom Narrowed(FloorZoomStep step) => Narrowed(step, 1);
    /// <summary>
    /// Subtracts steps × step size; for example, 512 narrowed twice by 64 gives 512 − 128 = 384. An
    /// overflowing product throws before the constructor sees the result.
    /// </summary>
    public FloorZoom Narrowed(FloorZoomStep step, int steps) =>
        new(checked(TwoHundredFiftySixths - (Ensure.AtLeastZero(steps) * step.TwoHundredFiftySixths)));

    /// <summary>
    /// Compares the raw counts, so a larger zoom sorts later, and the four operators below all use
    /// this ordering.
    /// </summary>
    public int CompareTo(FloorZoom other) => TwoHundredFiftySixths.CompareTo(other.TwoHundredFiftySixths);

    public static bool operator <(FloorZoom left, FloorZoom right) => left.CompareTo(right) < 0;
    public static bool operator >(FloorZoom left, FloorZoom right) => left.CompareTo(right) > 0;
    public static bool operator <=(FloorZoom left, FloorZoom right) => left.CompareTo(right) <= 0;
    public static bool operator >=(FloorZoom left, FloorZoom right) => left.CompareTo(right) >= 0;

    public override string ToString() => $"{TwoHundredFiftySixths}/{TwoHundredFiftySixthsPerFloorPixel} floor pixels per screen pixel";
}
