namespace SuperMetroid.Core.Enemies.Nuclear;

/// <summary>
/// A non-negative count of step fractions since the sweep began; equality and ordering both follow
/// that count.
/// </summary>
public readonly partial record struct NuclearWaffleSweepAngle : System.IComparable<NuclearWaffleSweepAngle>
{
    /// <summary>
    /// One whole step is 256 fractions: FromSteps(3) holds 768, and WholeStep turns 700 into 512.
    /// </summary>
    private const int FractionsPerStep = 256;

    /// <summary>
    /// Filled on first use of StepSign and reused afterwards.
    /// </summary>
    private static IdentityTable<NuclearWaffleSweepDirection, int>? stepSign;

    /// <summary>
    /// Every angle, including the results of turning and adding speed, is built here, so none can
    /// hold a negative count.
    /// </summary>
    private NuclearWaffleSweepAngle(int fractionsOfStep) =>
        FractionsOfStep = Ensure.AtLeastZero(fractionsOfStep, nameof(fractionsOfStep));

    /// <summary>The steps, in <see cref="FractionsPerStep"/>ths, since the sweep began.</summary>
    internal int FractionsOfStep { get; }

    /// <summary>
    /// The angle after <paramref name="steps"/> steps of the sweep's initial turn, counting from the
    /// sweep's beginning.
    /// </summary>
    public static NuclearWaffleSweepAngle FromSteps(int steps) =>
        new(Ensure.AtLeastZero(steps, nameof(steps)) * FractionsPerStep);

    /// <summary>
    /// This angle cut back to a whole step, dropping any fraction of a step.
    /// </summary>
    public NuclearWaffleSweepAngle WholeStep => new(FractionsOfStep - FractionsOfStep % FractionsPerStep);

    /// <summary>
    /// This angle carried through <paramref name="steps"/> steps of the initial turn, in whole steps only.
    /// </summary>
    public NuclearWaffleSweepAngle TurnedBySteps(int steps) => new(FractionsOfStep + steps * FractionsPerStep);

    /// <summary>
    /// This angle carried through <paramref name="steps"/> steps of the initial turn, counted with the
    /// sweep's travel (positive) or against it (negative).
    /// </summary>
    internal NuclearWaffleSweepAngle TurnedAhead(
        int steps,
        NuclearWaffleSweepDirection direction) =>
        TurnedBySteps(steps * StepSign[direction]);

    /// <summary>
    /// How much one step of a sweep advances its angle along the sweep's travel: a forward sweep
    /// follows the heading, a backward sweep turns back against it.
    /// </summary>
    private static IdentityTable<NuclearWaffleSweepDirection, int> StepSign =>
        stepSign ??= new(new Dictionary<NuclearWaffleSweepDirection, int>
        {
            [NuclearWaffleSweepDirection.Forward] = 1,
            [NuclearWaffleSweepDirection.Backward] = -1,
        });

    /// <summary>
    /// This angle carried through <paramref name="steps"/> steps of the initial turn, counted against
    /// the sweep's travel (positive) or with it (negative).
    /// </summary>
    internal NuclearWaffleSweepAngle TurnedBehind(int steps, NuclearWaffleSweepDirection direction) =>
        TurnedAhead(-steps, direction);

    /// <summary>
    /// This angle carried on by one heading change at <paramref name="speed"/>, turning toward
    /// <paramref name="direction"/>.
    /// </summary>
    internal NuclearWaffleSweepAngle TurnedOn(
        Spatial.AngularSpeed speed,
        NuclearWaffleSweepDirection direction) =>
        direction switch
        {
            NuclearWaffleSweepDirection.Forward => this + speed,
            _ => this + -speed,
        };

    /// <summary>True once this angle has reached <paramref name="mark"/> along a sweep's travel.</summary>
    internal bool HasReached(
        NuclearWaffleSweepAngle mark,
        NuclearWaffleSweepDirection direction) =>
        direction switch
        {
            NuclearWaffleSweepDirection.Forward => this >= mark,
            _ => this < mark,
        };

    /// <summary>This angle normalised into a rotation angle.</summary>
    public Spatial.RotationAngle ToRotationAngle() =>
        Spatial.RotationAngle.NormalizeRaw(FractionsOfStep);

    /// <summary>
    /// Speed is added in the same fractions, with no wrap; a backward turn adds negated speed and
    /// so lowers the count.
    /// </summary>
    public static NuclearWaffleSweepAngle operator +(NuclearWaffleSweepAngle angle, Spatial.AngularSpeed speed) =>
        new(angle.FractionsOfStep + speed.FractionsOfStep);

    public static bool operator <(NuclearWaffleSweepAngle left, NuclearWaffleSweepAngle right) =>
        left.CompareTo(right) < 0;

    public static bool operator >(NuclearWaffleSweepAngle left, NuclearWaffleSweepAngle right) =>
        left.CompareTo(right) > 0;

    public static bool operator <=(NuclearWaffleSweepAngle left, NuclearWaffleSweepAngle right) =>
        left.CompareTo(right) <= 0;

    public static bool operator >=(NuclearWaffleSweepAngle left, NuclearWaffleSweepAngle right) =>
        left.CompareTo(right) >= 0;

    /// <summary>
    /// Orders by the raw fraction count rather than the normalised rotation, which is what
    /// HasReached and the comparison operators use.
    /// </summary>
    public int CompareTo(NuclearWaffleSweepAngle other) => FractionsOfStep.CompareTo(other.FractionsOfStep);

    /// <summary>
    /// Shows the raw fraction count, so two whole steps print as "512/256 step".
    /// </summary>
    public override string ToString() => $"{FractionsOfStep}/{FractionsPerStep} step";
}
