/*
 * Represents a position on the speed curve as an integer count of 1/256 marks, so the whole mark
 * sits above the low 8 bits and the fraction within a mark sits in them. The same type serves as a
 * step size: addition, subtraction, DividedBy and StepsOf all act on the raw count, and FromMarks
 * and the operators use checked arithmetic, so overflow throws instead of wrapping. WholeMarks and
 * Speed map a place back to a table mark, and the comparison operators order places by raw count.
 */
#region Namespaces

using System;

using SuperMetroid.Core.Spatial;

#endregion

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// Position along <see cref="QuadraticSpeedCurve"/> marks in 2<sup>−8</sup> (1/256) resolution.
/// </summary>
public readonly partial record struct QuadraticSpeedCurvePlace
    : IComparable<QuadraticSpeedCurvePlace>
{
    /// <summary>Log2 of finest curve steps per mark (2<sup>−8</sup> = 1/256).</summary>
    const int TwoHundredFiftySixthsPerMarkExponent = 8;
    /// <summary>
    /// 256; every conversion between marks and the raw count multiplies or shifts by this.
    /// </summary>
    const int TwoHundredFiftySixthsPerMark = 1 << TwoHundredFiftySixthsPerMarkExponent;

    QuadraticSpeedCurvePlace(int twoHundredFiftySixthsOfMark) =>
        InTwoHundredFiftySixthsOfMark = twoHundredFiftySixthsOfMark;

    public int InTwoHundredFiftySixthsOfMark { get; }
    public static QuadraticSpeedCurvePlace Start => default; // == new(0)
    public static QuadraticSpeedCurvePlace OneMark => FromMarks(1);
    /// <summary>
    /// With 95 table entries, this is mark 94, a raw count of 24064. PastLastMark is mark 95, a raw
    /// count of 24320, one mark beyond the table.
    /// </summary>
    public static QuadraticSpeedCurvePlace LastMark => FromMarks(QuadraticSpeedCurveDefinitions.MarkCount - 1);
    public static QuadraticSpeedCurvePlace PastLastMark => FromMarks(QuadraticSpeedCurveDefinitions.MarkCount);

    /// <summary>Finest curve step (1/256 of a mark) as a place delta.</summary>
    public static QuadraticSpeedCurvePlace FinestStep => FromTwoHundredFiftySixthsOfMark(1);

    /// <summary>
    /// checked makes any marks value outside plus or minus 8388607 (int.MaxValue / 256) throw
    /// OverflowException instead of wrapping.
    /// </summary>
    public static QuadraticSpeedCurvePlace FromMarks(int marks) =>
        new(checked(marks * TwoHundredFiftySixthsPerMark));
    internal static QuadraticSpeedCurvePlace FromTwoHundredFiftySixthsOfMark(int twoHundredFiftySixths) =>
        new(twoHundredFiftySixths);

    public static QuadraticSpeedCurvePlace FromMarkFraction(int numerator, int denominator) =>
        new(PowerOfTwoFraction.InFinestUnits(numerator, denominator, TwoHundredFiftySixthsPerMark));

    /// <summary>
    /// The arithmetic shift floors toward negative infinity: 600 gives 2 (600/256 is about 2.34),
    /// and -1 gives -1, not 0.
    /// </summary>
    public int WholeMarks => InTwoHundredFiftySixthsOfMark >> TwoHundredFiftySixthsPerMarkExponent;

    /// <summary>Curve speed at <see cref="WholeMarks"/>.</summary>
    public QuadraticCurveSpeed Speed => QuadraticSpeedCurve.AtMark(WholeMarks);

    public bool IsNegative => InTwoHundredFiftySixthsOfMark < 0;

    public static QuadraticSpeedCurvePlace operator +(QuadraticSpeedCurvePlace place, QuadraticSpeedCurvePlace step) =>
        new(checked(place.InTwoHundredFiftySixthsOfMark + step.InTwoHundredFiftySixthsOfMark));

    public static QuadraticSpeedCurvePlace operator -(QuadraticSpeedCurvePlace place, QuadraticSpeedCurvePlace step) =>
        new(checked(place.InTwoHundredFiftySixthsOfMark - step.InTwoHundredFiftySixthsOfMark));

    /// <summary>
    /// Truncating division of the raw count, for example 600 split into 4 parts gives 150. Throws
    /// for a negative place or for parts below 1.
    /// </summary>
    public QuadraticSpeedCurvePlace DividedBy(int parts) =>
        new(Ensure.AtLeastZero(InTwoHundredFiftySixthsOfMark, nameof(InTwoHundredFiftySixthsOfMark))
            / Ensure.BetweenInclusive(1, int.MaxValue, parts, nameof(parts)));

    /// <summary>
    /// Counts the whole steps that fit and drops the remainder: 600 with a one-mark step (256)
    /// gives 2. Throws for a negative place or for a step smaller than one finest unit.
    /// </summary>
    public int StepsOf(QuadraticSpeedCurvePlace step) =>
        Ensure.AtLeastZero(InTwoHundredFiftySixthsOfMark, nameof(InTwoHundredFiftySixthsOfMark))
            / Ensure.BetweenInclusive(1, int.MaxValue, step.InTwoHundredFiftySixthsOfMark,
                "step.InTwoHundredFiftySixthsOfMark");

    public static QuadraticSpeedCurvePlace Min(QuadraticSpeedCurvePlace left, QuadraticSpeedCurvePlace right) =>
        left <= right ? left : right;

    public int CompareTo(QuadraticSpeedCurvePlace other) =>
        InTwoHundredFiftySixthsOfMark.CompareTo(other.InTwoHundredFiftySixthsOfMark);

    /// <summary>
    /// A record struct generates equality but not ordering, so these four operators are defined
    /// over CompareTo.
    /// </summary>
    public static bool operator <=(QuadraticSpeedCurvePlace left, QuadraticSpeedCurvePlace right) =>
        left.CompareTo(right) <= 0;

    public static bool operator >=(QuadraticSpeedCurvePlace left, QuadraticSpeedCurvePlace right) =>
        left.CompareTo(right) >= 0;

    public static bool operator <(QuadraticSpeedCurvePlace left, QuadraticSpeedCurvePlace right) =>
        left.CompareTo(right) < 0;

    public static bool operator >(QuadraticSpeedCurvePlace left, QuadraticSpeedCurvePlace right) =>
        left.CompareTo(right) > 0;
}
