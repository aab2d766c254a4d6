namespace SuperMetroid.Core.Spatial;

/// <summary>
/// A unit direction component after the coarse-trigonometry boundary: the portion of the
/// step that lies along an axis, held in two-hundred-and-fifty-sixths of a step. It is
/// carried under its own name because it is a component rather than a direction.
/// </summary>
/// <remarks>
/// Motion aims a unit component at a length through <see cref="ReachOf"/>, which multiplies
/// before it divides so the quotient keeps the eight fraction places instead of rounding early.
/// </remarks>
public readonly partial record struct UnitComponent : System.IEquatable<UnitComponent>, IStateGraphNode
{
    /// <summary>
    /// The power of two that ends one pixel: the multiplier and then the division the
    /// whole-value computation applies.
    /// </summary>
    private const int WholeExponent = 8;
    /// <summary>
    /// One pixel: the full step, and the component's largest size either way.
    /// </summary>
    private const int Whole = 1 << WholeExponent;

    /// <summary>
    /// The two-hundred-and-fifty-sixths in one step of the coarse table's counting.
    /// </summary>
    private const int TwoFiftySixthsPerCoarseStep = 2;

    /// <summary>
    /// The shift between single parts and pairs of them.
    /// </summary>
    private const int PairExponent = 1;

    /// <summary>
    /// The count must lie in -256..256 with both ends included, so a full step of 256 either way is
    /// accepted and anything past a whole throws.
    /// </summary>
    private UnitComponent(int twoFiftySixths) =>
        this.TwoFiftySixths = Ensure.BetweenInclusive(-Whole, Whole, twoFiftySixths, nameof(twoFiftySixths));

    /// <summary>The component's size in two-hundred-and-fifty-sixths of a step; the sign is its sign.</summary>
    private int TwoFiftySixths { get; }

    /// <summary>
    /// The component a direction <em>steps by along the axis</em>: the direction's own
    /// rounded sine.
    /// </summary>
    public static UnitComponent SineOf(TrigonometryAngle angle) =>
        new(Trigonometry.SignedSine(angle));

    /// <summary>
    /// The component a direction <em>progresses by along the axis</em> in the <em>coarse
    /// fine-trigonometry</em> table's counting: <see cref="Trigonometry.CoarseSizeOfFineSine"/>
    /// counted in two-hundred-and-fifty-sixths, with the sign of the direction's own sine,
    /// since the table's size is never negative.
    /// </summary>
    public static UnitComponent CoarseFineSineOf(TrigonometryAngle angle) =>
        new(angle.WithSineSign(Trigonometry.CoarseSizeOfFineSine(angle) * TwoFiftySixthsPerCoarseStep));

    /// <summary>
    /// The component a direction <em>progresses by along the axis</em> in the <em>coarse
    /// half-wave-sine</em> table's counting, looked up by the steps the direction lies into
    /// its half turn.
    /// </summary>
    public static UnitComponent CoarseHalfWaveOf(TrigonometryAngle angle) =>
        new(Trigonometry.CoarseHalfWave(angle.StepsIntoHalfTurn));

    /// <summary>
    /// The same size in the other direction: the component negated.
    /// </summary>
    public UnitComponent Reversed => new(-TwoFiftySixths);

    /// <summary>
    /// Whether the component points the negative way along its axis.
    /// </summary>
    public bool IsNegative => TwoFiftySixths < 0;

    /// <summary>
    /// The portion of a length this component names: the length times the size, divided by
    /// a whole — exact multiplication before truncating division, the
    /// two-hundred-and-fifty-sixths losing nothing before the count is divided.
    /// </summary>
    public int ReachOf(int length) => TwoFiftySixths * Ensure.BetweenInclusive(0, int.MaxValue, length, nameof(length)) / Whole;

    /// <summary>
    /// The portion of a signed length this component names, arithmetic-shifted down to a
    /// whole number — the product's quotient floored, which for a negative quotient rounds
    /// <em>away</em> from zero.
    /// </summary>
    public int ReachRoundedDownOf(int length) => TwoFiftySixths * length >> WholeExponent;

    /// <summary>
    /// The reach floored to a whole number of pixel pairs: the product shifted down past the
    /// whole and one pair more (<see cref="PairExponent"/>), then back up by a pair.
    /// </summary>
    public int ReachRoundedDownToPixelPairsOf(int length) =>
        TwoFiftySixths * length >> WholeExponent + PairExponent << PairExponent;

    /// <summary>
    /// The reach of a length kept exact: the product counted in
    /// two-hundred-and-fifty-sixths of a pixel, accumulated without any rounding.
    /// </summary>
    public SignedSixteenSixteen ExactReachOf(int length) =>
        SignedSixteenSixteen.FromTwoHundredFiftySixthsOfPixel(TwoFiftySixths * length);

    /// <summary>
    /// The velocity this component gives at a turning speed: the product of the two counts,
    /// computed with no intermediate rounding.
    /// </summary>
    public SignedSixteenSixteen VelocityOf(AngularSpeed turn) =>
        SignedSixteenSixteen.ProductOfTwoFiftySixths(TwoFiftySixths, turn.FractionsOfStep);

    /// <summary>The velocity this component gives at a speed in eight-eight form.</summary>
    public SignedSixteenSixteen VelocityOf(SignedEightEight speed) =>
        SignedSixteenSixteen.ProductOfTwoFiftySixths(TwoFiftySixths, speed.InTwoHundredFiftySixthsOfPixel);

    /// <summary>The component spelled over the count it is held in, <c>128/256</c> and so on.</summary>
    public override string ToString() => $"{TwoFiftySixths}/256";

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Spatial_UnitComponent(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Spatial_UnitComponent(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Spatial_UnitComponent(IStateGraphWriter __writer)
    {
        // The field count and the order of Field and WriteScalar calls must match the reader's
        // sequence in the restoring constructor exactly.
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Spatial_UnitComponent_0);
        __writer.WriteScalar(TwoFiftySixths);
    }

    /// <summary>
    /// Nothing to visit: the only field is a scalar int with no child nodes.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Spatial_UnitComponent(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Spatial_UnitComponent(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Spatial_UnitComponent(__visitor);
    }

    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private UnitComponent(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Reads back in the same order the writer wrote: one field, then its key, then the int.
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Spatial_UnitComponent_0);
        // Unlike the public constructor, this path applies no -256..256 check; the count is
        // exactly what was written.
        TwoFiftySixths = __reader.ReadScalar<int>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing further is registered for this type.
        if (!__registry.Begin(typeof(SuperMetroid.Core.Spatial.UnitComponent)))
            return;
        // The shape string names each saved field and its type; it has to change whenever the
        // write and read sequences do.
        __registry.Node(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Spatial.UnitComponent"), (IStateGraphWriter __writer, SuperMetroid.Core.Spatial.UnitComponent __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Spatial_UnitComponent(__writer), (IStateGraphReader __reader) => new SuperMetroid.Core.Spatial.UnitComponent(__reader, default), (SuperMetroid.Core.Spatial.UnitComponent __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Spatial_UnitComponent(__visitor), "SuperMetroid.Core.Spatial.UnitComponent{TwoFiftySixths:int;}");
    }

    /// <summary>
    /// The writer and the reader both use this one key, so renaming its text changes what saved
    /// state is matched against.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Spatial_UnitComponent_0 = new("SuperMetroid.Core.Spatial.UnitComponent", "TwoFiftySixths");
}
