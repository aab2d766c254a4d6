namespace SuperMetroid.Core.Rendering;

public readonly partial record struct DisplayBrightness
{
    public static DisplayBrightness Black { get; } = new(0);
    public static DisplayBrightness Full { get; } = new(StepsToFull);

    private const int StepsToFull = 15;

    /// <summary>
    /// Private, so values come only from Black, Full, Brighter, Darker and Combine; out-of-range
    /// steps throw, and default is black.
    /// </summary>
    private DisplayBrightness(int stepsAboveBlack) =>
        StepsAboveBlack = Ensure.BetweenInclusive(0, StepsToFull, stepsAboveBlack);

    public static int StepsFromBlackToFull => StepsToFull;

    public int StepsAboveBlack { get; }

    public bool IsBlack => StepsAboveBlack is 0;
    public bool IsFull => StepsAboveBlack == StepsToFull;
    public float FractionOfFull => StepsAboveBlack / (float)StepsToFull;

    /// <summary>
    /// Clamps at full rather than throwing, though negative steps are rejected.
    /// </summary>
    public DisplayBrightness Brighter(int steps) => new(Math.Min(
        StepsToFull,
        StepsAboveBlack + Ensure.AtLeastZero(steps)));

    public DisplayBrightness Darker(int steps) => new(Math.Max(
        0,
        StepsAboveBlack - Ensure.AtLeastZero(steps)));

    /// <summary>
    ///     Joins brightnesses the way a chain of hardware layers passes light:
    ///     each level keeps the fraction of full the level below carried in.
    ///     Steps are ratios rather than additive amounts, so the composite is
    ///     their rounded product on the same fifteen-step scale -- black yields
    ///     black at every junction, and full is the identity, so levels at full
    ///     pass through untouched.
    /// </summary>
    public static DisplayBrightness Combine(params ReadOnlySpan<DisplayBrightness> levels)
    {
        if (levels.IsEmpty)
            throw new ArgumentException(
                "A brightness combines at least one level.",
                nameof(levels));

        long cumulative = 1;
        long full = 1;

        foreach (DisplayBrightness level in levels)
        {
            cumulative *= level.StepsAboveBlack;
            full *= StepsToFull;
        }

        // This is fifteen to the power of one fewer than the level count, the divisor that brings
        // the product back onto the fifteen-step scale.
        long unitFull = full / StepsToFull;

        // Adding half the divisor rounds half up. For example, levels 7 and 8 give 56, and (112 +
        // 15) / 30 = 4.
        return new DisplayBrightness((int)((cumulative * 2 + unitFull) / (unitFull * 2)));
    }

    public override string ToString() =>
        StepsAboveBlack.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
