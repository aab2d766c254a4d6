using System.Numerics;

namespace SuperMetroid.Core.Spatial;

/// <summary>How far around a full circle, carried in 65536ths of a turn: a turn holds 256 steps, and a
/// step 256 fractions.</summary>
public readonly partial record struct RotationAngle : IComparable<RotationAngle>, IUnaryNegationOperators<RotationAngle, RotationAngle>
{
    /// <summary>How many whole steps a turn is divided into.</summary>
    public const int StepsPerTurn = 256;

    /// <summary>How many fractions a step is divided into.</summary>
    internal const int FractionsPerStep = 256;

    /// <summary>
    /// Every ushort is a valid angle: the 65536 raw values cover exactly one turn, so no validation
    /// is needed.
    /// </summary>
    internal RotationAngle(ushort rawValue) => RawValue = rawValue;

    /// <summary>The angle in 65536ths of a turn.</summary>
    internal ushort RawValue { get; }

    /// <summary>No turn at all.</summary>
    public static RotationAngle Zero { get; } = FromSteps(0);

    /// <summary>One raw value: the finest turn the type can express.</summary>
    public static RotationAngle FinestTurn { get; } = new(1);

    /// <summary>An eighth of a turn.</summary>
    public static RotationAngle EighthTurn { get; } = FromSteps(StepsPerTurn / 8);

    /// <summary>A quarter of a turn.</summary>
    public static RotationAngle QuarterTurn { get; } = FromSteps(StepsPerTurn / 4);

    /// <summary>Half a turn.</summary>
    public static RotationAngle HalfTurn { get; } = FromSteps(StepsPerTurn / 2);

    /// <summary>Three quarters of a turn.</summary>
    public static RotationAngle ThreeQuarterTurn { get; } = FromSteps(StepsPerTurn - StepsPerTurn / 4);
    /// <summary>
    /// Truncates the fraction, giving 0 through 255: raw 511 is step 1.
    /// </summary>
    private int Steps => RawValue / FractionsPerStep;

    /// <summary>The trigonometry angle of this angle's whole steps.</summary>
    public TrigonometryAngle ToTrigonometryAngle() => new(Steps);

    /// <summary>This angle rounded to whole steps.</summary>
    public RotationAngle WholeStep => FromSteps(Steps);
    /// <summary>The angle in radians.</summary>
    public double Radians => RawValue * System.Math.PI / HalfTurn.RawValue;

    /// <summary>The angle holding the given whole number of steps, none of them fractional.</summary>
    public static RotationAngle FromSteps(int steps) => FromSteps(steps, 0);

    /// <summary>The angle holding a whole number of steps and a number of fractions of a step beyond
    /// them.</summary>
    internal static RotationAngle FromSteps(int steps, int fraction)
        => new(checked((ushort) (Ensure.BetweenInclusive(0, StepsPerTurn - 1, steps, nameof(steps)) * FractionsPerStep
            + Ensure.BetweenInclusive(0, FractionsPerStep - 1, fraction, nameof(fraction)))));

    /// <summary>The angle of <paramref name="numerator"/> parts of a step divided into
    /// <paramref name="denominator"/> equal parts.</summary>
    /// <remarks>Exact, since the denominator must divide the step's fractions.</remarks>
    public static RotationAngle FromStepFraction(int numerator, int denominator)
        => new(checked((ushort) Ensure.BetweenInclusive(0, ushort.MaxValue,
            PowerOfTwoFraction.InFinestUnits(numerator, denominator, FractionsPerStep),
            "PowerOfTwoFraction.InFinestUnits(numerator, denominator, FractionsPerStep)")));

    /// <summary>The angle half way through the given step.</summary>
    public static RotationAngle MiddleOfStep(TrigonometryAngle step) => FromSteps(step.RawValue, FractionsPerStep / 2);

    /// <summary>The angle of a raw value, wrapped onto one turn.</summary>
    public static RotationAngle NormalizeRaw(int rawValue) => new((ushort) rawValue);
    /// <summary>The angle held by turning around a whole number of steps, which wraps.</summary>
    public static RotationAngle WrappedSteps(int steps) => NormalizeRaw(steps * FractionsPerStep);

    /// <summary>
    /// The sum is taken in int and cut to sixteen bits by NormalizeRaw, so it wraps modulo a turn.
    /// Raw 65000 + 1000 gives 464, and 100 - 200 gives 65436.
    /// </summary>
    internal RotationAngle AddRaw(int delta) => NormalizeRaw(RawValue + delta);

    /// <summary>The angle turned on by the given fractions of a step, which may be negative, wrapping.</summary>
    internal RotationAngle TurnedByFractionsOfStep(int fractionsOfStep) => NormalizeRaw(RawValue + fractionsOfStep);

    /// <summary>The angle turned on by the whole steps of <paramref name="speed"/>.</summary>
    public RotationAngle TurnedByWholeStepsOf(AngularSpeed speed) => TurnedBySteps(speed.WholeSteps);

    /// <summary>The angle turned on by <paramref name="turn"/> the given number of times, wrapping.</summary>
    public RotationAngle TurnedBy(RotationAngle turn, int times)
        => AddRaw(checked(turn.RawValue * Ensure.AtLeastZero(times, nameof(times))));

    /// <summary>This angle's fraction of a step on the whole steps of <paramref name="other"/>.</summary>
    public RotationAngle WithWholeStepsOf(RotationAngle other) => new((ushort) (other.Steps * FractionsPerStep + RawValue % FractionsPerStep));

    /// <summary>The angle turned around a whole number of steps, backwards when negative, wrapping.</summary>
    public RotationAngle TurnedBySteps(int steps) => AddRaw(steps * FractionsPerStep);

    /// <summary>The angle turned on by the fractions of a step of <paramref name="speed"/>, wrapping.</summary>
    public RotationAngle TurnedBy(AngularSpeed speed) => TurnedByFractionsOfStep(speed.FractionsOfStep);

    /// <summary>The signed turn from <paramref name="origin"/> to this angle, in raw values.</summary>
    public int TurnFrom(RotationAngle origin) => CoordinateAxis.Difference(RawValue, origin.RawValue);

    /// <summary>The section of the full turn the angle lies in when the turn is divided into
    /// <paramref name="sectors"/> equal parts.</summary>
    public int Sector(int sectors)
        => Steps * Ensure.BetweenInclusive(1, StepsPerTurn, sectors, nameof(sectors)) / StepsPerTurn;

    /// <summary>The angle divided into the given number of equal parts.</summary>
    public RotationAngle DividedBy(int parts) => new((ushort) (RawValue / Ensure.BetweenInclusive(1, int.MaxValue, parts, nameof(parts))));

    /// <summary>
    /// Addition wraps around the turn, so HalfTurn + HalfTurn is Zero.
    /// </summary>
    public static RotationAngle operator +(RotationAngle angle, RotationAngle turn) => angle.AddRaw(turn.RawValue);

    /// <summary>The angle <paramref name="turn"/> back from <paramref name="angle"/>, the inverse of
    /// adding it.</summary>
    public static RotationAngle operator -(RotationAngle angle, RotationAngle turn) => angle.AddRaw(-turn.RawValue);
    /// <summary>The angle turned the same amount the other way.</summary>
    public static RotationAngle operator -(RotationAngle turn) => Zero - turn;

    /// <summary>
    /// The ordering is by raw value on 0 through 65535, not around the circle: the finest turn
    /// below Zero compares greater than HalfTurn. TurnFrom gives a signed turn instead.
    /// </summary>
    public static bool operator <(RotationAngle left, RotationAngle right) => left.CompareTo(right) < 0;
    public static bool operator >(RotationAngle left, RotationAngle right) => left.CompareTo(right) > 0;
    public static bool operator <=(RotationAngle left, RotationAngle right) => left.CompareTo(right) <= 0;
    public static bool operator >=(RotationAngle left, RotationAngle right) => left.CompareTo(right) >= 0;

    /// <summary>The two angles&#x27; order by raw value.</summary>
    public int CompareTo(RotationAngle other) => RawValue.CompareTo(other.RawValue);

    /// <summary>
    /// QuarterTurn prints as "16384/65536 turn".
    /// </summary>
    public override string ToString() => $"{RawValue}/65536 turn";
}
