/*
 * Holds a signed turning rate per update as a count of 1/256 steps, kept in the signed 16-bit
 * range by the constructor that every factory, operator and method here uses to build a value.
 * Whole-step views use floor division. This lets the helpers that cap, halve, clamp or slow a
 * speed treat negative values consistently.
 */
using System.Numerics;

namespace SuperMetroid.Core.Spatial;

public readonly partial record struct AngularSpeed
	: IComparable<AngularSpeed>,
	IUnaryNegationOperators<AngularSpeed, AngularSpeed>,
	IStateGraphNode
{
	private const int FractionsPerStep = 256;
	/// <summary>
	/// FromSteps accepts -128 to 127 so that the product stays inside the constructor's range; 127
	/// steps is 32,512 fractions.
	/// </summary>
	private const int MostWholeSteps = 128;

	private readonly int _fractionsOfStep;

	internal AngularSpeed(int fractionsOfStep)
	{
		_fractionsOfStep = Ensure.BetweenInclusive(
			-32_768,
			32_767,
			fractionsOfStep,
			nameof(fractionsOfStep));
	}

	public int FractionsOfStep => _fractionsOfStep;

	public static AngularSpeed Zero => default;

	public static AngularSpeed FromSteps(int steps) =>
		new(Ensure.BetweenInclusive(-MostWholeSteps, MostWholeSteps - 1, steps, nameof(steps)) * FractionsPerStep);

	public static AngularSpeed FromFractionsOfStep(int fractionsOfStep) => new(fractionsOfStep);

	public static AngularSpeed StepPerPixelOf(SignedSixteenSixteen speed) => new(speed.InTwoFiftySixths);

	public static AngularSpeed FromStepFraction(int numerator, int denominator) =>
		new(PowerOfTwoFraction.InFinestUnits(
			numerator,
			denominator,
			FractionsPerStep));

	public int WholeSteps
	{
		get
		{
			// DivRem truncates toward zero, so a negative remainder steps the result down one:
			// -300 gives -1 with remainder -44, corrected to -2.
			var whole = Math.DivRem(FractionsOfStep, FractionsPerStep, out var remainder);

			return remainder >= 0 ? whole : whole - 1;
		}
	}

	/// <summary>
	/// Because WholeSteps floors, this is always 0 to 255; -300 fractions gives 212.
	/// </summary>
	private int Fraction => FractionsOfStep - WholeSteps * FractionsPerStep;
	public bool IsNegative => FractionsOfStep < 0;

	public AngularSpeed DividedBy(int parts) =>
		new(FractionsOfStep / Ensure.BetweenInclusive(1, int.MaxValue, parts, nameof(parts)));

	/// <summary>
	/// Only whole steps are compared, and a negative limit caps from below instead of above. The
	/// own fraction is kept, so 700 fractions capped at one step becomes 256 + 188 = 444.
	/// </summary>
	public AngularSpeed CappedInWholeSteps(AngularSpeed limit)
	{
		var available = WholeSteps;
		var ceiling = limit.WholeSteps;

		return !(limit.IsNegative ? available < ceiling : available > ceiling)
			? this
			: new AngularSpeed(ceiling * FractionsPerStep + Fraction);
	}

	public AngularSpeed Magnitude => new(Math.Abs(FractionsOfStep));

	/// <summary>
	/// Multiplies before dividing to keep precision; the quotient truncates toward zero.
	/// </summary>
	public AngularSpeed ScaledBy(int share, int parts) =>
		new(FractionsOfStep
			* Ensure.BetweenInclusive(0, int.MaxValue, share, nameof(share))
			/ Ensure.BetweenInclusive(1, int.MaxValue, parts, nameof(parts)));

	/// <summary>
	/// Floors instead of truncating, so -3 halves to -2 rather than -1.
	/// </summary>
	public AngularSpeed HalvedRoundingDown() => new((int)Math.Floor(FractionsOfStep / 2d));

	public AngularSpeed LimitedTo(AngularSpeed most)
	{
		var fraction = Ensure.BetweenInclusive(0, int.MaxValue, most.FractionsOfStep, "most.FractionsOfStep");

		return new AngularSpeed(Math.Clamp(FractionsOfStep, -fraction, fraction));
	}

	/// <summary>
	/// Moves toward zero by the given amount but stops at zero instead of crossing it.
	/// </summary>
	public AngularSpeed SlowedTowardRest(AngularSpeed slowing)
	{
		var fraction = Ensure.BetweenInclusive(
			0,
			int.MaxValue,
			slowing.FractionsOfStep,
			"slowing.FractionsOfStep");

		return !IsNegative
			? new AngularSpeed(Math.Max(0, FractionsOfStep - fraction))
			: new AngularSpeed(Math.Min(0, FractionsOfStep + fraction));
	}

	public static AngularSpeed operator +(AngularSpeed speed, AngularSpeed change) =>
		new(speed.FractionsOfStep + change.FractionsOfStep);

	public static AngularSpeed operator -(AngularSpeed speed) => new(-speed.FractionsOfStep);
	public int CompareTo(AngularSpeed other) => FractionsOfStep.CompareTo(other.FractionsOfStep);

	public static bool operator <(AngularSpeed left, AngularSpeed right) => left.CompareTo(right) < 0;
	public static bool operator >(AngularSpeed left, AngularSpeed right) => left.CompareTo(right) > 0;
	public static bool operator <=(AngularSpeed left, AngularSpeed right) => left.CompareTo(right) <= 0;
	public static bool operator >=(AngularSpeed left, AngularSpeed right) => left.CompareTo(right) >= 0;
	public override string ToString() => $"{FractionsOfStep}/{FractionsPerStep} step per update";
}
