namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Mother Brain's walk credit: a sixteen-bit budget that pays for steps of
/// one pixel and for hyper beam shots. A shot the credit does not cover
/// empties it.
/// </summary>
public readonly partial record struct MotherBrainWalkCredit : IStateGraphNode, IEquatable<MotherBrainWalkCredit>
{
    public const int StepCredit = 256;

    /// <summary>
    /// A shot costs more than a single step.
    /// </summary>
    public const int HyperBeamShotCost = 266;

    private readonly int raw;

    /// <summary>
    /// Credit is kept within 0..65535; anything outside that throws.
    /// </summary>
    internal MotherBrainWalkCredit(int credit) =>
        raw = Ensure.BetweenInclusive(0, ushort.MaxValue, credit, nameof(credit));

    internal int Credit => raw;

    /// <summary>
    /// The default struct holds a credit of 0, which IsEmpty reports.
    /// </summary>
    public static MotherBrainWalkCredit Empty => default;

    public bool IsEmpty => Credit == 0;

    /// <summary>
    /// Whether the next order buys a pixel first: the loop tests the credit
    /// against one pixel before every move it considers making.
    /// </summary>
    public bool BelowStep => Credit < StepCredit;

    public static MotherBrainWalkCredit Of(int credit) => new(credit);

    public MotherBrainWalkCredit AddCredit(int credit) =>
        new(WrappingCounter.AddCount(Credit, credit));

    /// <summary>Whether paying the cost leaves a remainder that does not read below zero.</summary>
    public bool CoversShot(int cost) =>
        !WrappingCounter.ReadsBelowZero(Remainder(cost));

    /// <summary>
    /// Shots are all-or-nothing. A credit of 300 pays 266 and keeps 34. A credit whose remainder
    /// reads below zero drops to Empty, not to a partial debit.
    /// </summary>
    public MotherBrainWalkCredit SpendForShot(int cost) =>
        !CoversShot(cost) ? Empty : new MotherBrainWalkCredit(Remainder(cost));

    private int Remainder(int cost) => WrappingCounter.SubtractCount(Credit, cost);

    public override string ToString() =>
        Credit.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
