using System;

namespace SuperMetroid.Core.Spatial;

/// <summary>
/// An unsigned distance or speed in pixels, held as a sixteen-bit whole and a sixteen-bit
/// fraction — the unsigned counterpart of <see cref="SignedSixteenSixteen"/>.
/// </summary>
public readonly partial record struct UnsignedSixteenSixteen : IEquatable<UnsignedSixteenSixteen>, IStateGraphNode
{
    /// <summary>
    /// Fractions in one whole: the packed fraction is a proper fraction of a whole in
    /// sixty-five-thousand-five-hundred-and-thirty-sixths.
    /// </summary>
    private const int FractionsPerPixel = 1 << 16;

    public UnsignedSixteenSixteen(int whole, int fraction)
    {
        // Each part is limited to 0..65535 so both pack into one 32-bit count. For example, whole
        // 1 and fraction 32768 pack to 0x18000, which is 1.5 pixels and 384 in
        // two-hundred-and-fifty-sixths. For wholes from 32768 up, the shift in RawValue goes
        // negative as an int, and the uint cast restores the bits.
        this.Whole = Ensure.BetweenInclusive(0, ushort.MaxValue, whole, nameof(whole));
        this.Fraction = Ensure.BetweenInclusive(0, ushort.MaxValue, fraction, nameof(fraction));
    }

    /// <summary>The whole pixels.</summary>
    public int Whole { get; }

    /// <summary>The fraction of a pixel, in sixty-five-thousand-five-hundred-and-thirty-sixths.</summary>
    public int Fraction { get; }

    /// <summary>Both words packed into one count: the whole high, the fraction low.</summary>
    public uint RawValue => (uint)((this.Whole << 16) | this.Fraction);

    /// <summary>Whether the value is a whole number of pixels.</summary>
    public bool IsWholePixels => this.Fraction == 0;

    /// <summary>Whether both components are zero.</summary>
    public bool IsZero => this.Whole == 0 && this.Fraction == 0;

    /// <summary>The same value measured in two-hundred-and-fifty-sixths of a pixel.</summary>
    public int InTwoFiftySixths => (int)this.RawValue >>> 8;

    /// <summary>An unsigned value from its packed whole/fraction words.</summary>
    public static UnsignedSixteenSixteen FromRaw(uint rawValue) =>
        new((ushort)(rawValue >> 16), (ushort)rawValue);

    /// <summary>The value whose packed count is the whole pixels times the share.</summary>
    public static UnsignedSixteenSixteen ShareOfWholePixels(int wholePixels, int share) =>
        FromRaw(checked((uint)Ensure.BetweenInclusive(0, int.MaxValue, wholePixels, nameof(wholePixels)) *
            (uint)Ensure.BetweenInclusive(0, int.MaxValue, share, nameof(share))));

    /// <summary>Zero.</summary>
    public static UnsignedSixteenSixteen Zero => default;

    /// <summary>One whole pixel.</summary>
    public static UnsignedSixteenSixteen OnePixel => FromWholePixels(1);

    /// <summary>A whole number of pixels.</summary>
    public static UnsignedSixteenSixteen FromWholePixels(int wholePixels) => new(wholePixels, 0);

    /// <summary>The value from a count in two-hundred-and-fifty-sixths of a pixel.</summary>
    internal static UnsignedSixteenSixteen FromTwoHundredFiftySixthsOfPixel(int twoHundredFiftySixths) =>
        FromRaw(checked((uint)twoHundredFiftySixths * 256u));

    /// <summary>The value a numerator over a denominator names, in pixels.</summary>
    public static UnsignedSixteenSixteen FromPixelFraction(int numerator, int denominator)
    {
        // The result is taken as the packed count, with 65536 to a pixel; the cast to uint keeps
        // its bits as they are, and a negative numerator throws.
        return FromRaw((uint)PowerOfTwoFraction.InFinestUnits(Ensure.AtLeastZero(numerator, nameof(numerator)), denominator, UnsignedSixteenSixteen.FractionsPerPixel));
    }

    /// <summary>Whether the value, counted in two-hundred-and-fifty-sixths, is greater than the limit's.</summary>
    public bool IsFasterInTwoFiftySixthsThan(SignedSixteenSixteen limit) => this.InTwoFiftySixths > limit.InTwoFiftySixths;

    /// <summary>
    /// Compares the packed counts, so the whole pixels decide and the fraction only breaks ties;
    /// equal values are not slower.
    /// </summary>
    public bool IsSlowerThan(UnsignedSixteenSixteen other) => this.RawValue < other.RawValue;

    /// <summary>Whether this speed has reached <paramref name="cap"/>.</summary>
    public bool ReadsAtCap(UnsignedSixteenSixteen cap) => this.RawValue >= cap.RawValue;

    /// <summary>Whether this speed has gone past <paramref name="limit"/>.</summary>
    public bool ReadsPastLimit(UnsignedSixteenSixteen limit) => this.RawValue > limit.RawValue;

    /// <summary>
    /// Outside a checked context, a sum past the largest value wraps around in 32 bits instead of
    /// throwing.
    /// </summary>
    public static UnsignedSixteenSixteen operator +(UnsignedSixteenSixteen left, UnsignedSixteenSixteen right) =>
        FromRaw(left.RawValue + right.RawValue);

    /// <summary>
    /// Outside a checked context, subtracting a larger value wraps to a large one instead of going
    /// negative or throwing.
    /// </summary>
    public static UnsignedSixteenSixteen operator -(UnsignedSixteenSixteen left, UnsignedSixteenSixteen right) =>
        FromRaw(left.RawValue - right.RawValue);

    /// <summary>
    /// The change is added by its raw bits, so a negative change held in two's complement lowers
    /// the speed, wrapping as the unsigned sum does.
    /// </summary>
    public static UnsignedSixteenSixteen operator +(UnsignedSixteenSixteen speed, SignedSixteenSixteen change) =>
        FromRaw(speed.RawValue + (uint)change.RawValue);

    /// <summary>The value with its packed count shifted down once per halving.</summary>
    public UnsignedSixteenSixteen Halved(int halvings) =>
        FromRaw(this.RawValue >> Ensure.BetweenInclusive(0, 16, halvings, nameof(halvings)));

    /// <summary>
    /// The whole is cast to short, so wholes above 32767 come out negative in the displacement.
    /// </summary>
    public SignedSixteenSixteen AsDisplacement() => SignedSixteenSixteen.FromParts((short)this.Whole, this.Fraction);

    /// <summary>
    /// The signed raw bits are reinterpreted, not made absolute: a negative displacement becomes a
    /// large unsigned value.
    /// </summary>
    public static UnsignedSixteenSixteen FromDisplacement(SignedSixteenSixteen displacement) =>
        FromRaw((uint)displacement.RawValue);

    /// <summary>The value divided by a whole number, computed via <see cref="InTwoFiftySixths"/>.</summary>
    public UnsignedSixteenSixteen DividedInTwoFiftySixths(int divisor) =>
        FromTwoHundredFiftySixthsOfPixel(this.InTwoFiftySixths / Ensure.BetweenInclusive(1, int.MaxValue, divisor, nameof(divisor)));

    /// <summary>
    /// The new whole still passes the 0..65535 check; the fraction is carried over unchanged.
    /// </summary>
    internal UnsignedSixteenSixteen WithWhole(int whole) => new(whole, this.Fraction);

    /// <summary>A whole count times the value.</summary>
    public UnsignedSixteenSixteen Times(int factor) =>
        FromRaw(checked(this.RawValue * (uint)Ensure.AtLeastZero(factor, nameof(factor))));

    /// <summary>Capped at another value's whole pixels.</summary>
    public UnsignedSixteenSixteen WithWholePixelsAtMost(UnsignedSixteenSixteen most) =>
        this.Whole > most.Whole ? this.WithWhole(most.Whole) : this;

    /// <summary>The value with its whole pixels halved and its fraction kept.</summary>
    public UnsignedSixteenSixteen WithWholePixelsHalved() => new(this.Whole / 2, this.Fraction);

    /// <summary>The wholes and the fractions added as two independent words, the fraction wrapping at <see cref="FractionsPerPixel"/>.</summary>
    public UnsignedSixteenSixteen AddedPartwise(UnsignedSixteenSixteen other) => new(this.Whole + other.Whole, (this.Fraction + other.Fraction) % FractionsPerPixel);

    /// <summary>Another value's whole pixels with the value's fraction.</summary>
    public UnsignedSixteenSixteen WithWholePixelsOf(UnsignedSixteenSixteen speed) => new(speed.Whole, this.Fraction);

    /// <summary>How many whole steps of a speed fit in a distance of whole pixels.</summary>
    public int WholeStepsWithin(int wholePixels) =>
        checked((int)((((ulong)Ensure.AtLeastZero(wholePixels, nameof(wholePixels))) << 16) / this.RawValue));

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Spatial_UnsignedSixteenSixteen(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Spatial_UnsignedSixteenSixteen(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Spatial_UnsignedSixteenSixteen(IStateGraphWriter __writer)
    {
        // Whole is written before Fraction, and the reader depends on that order.
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Spatial_UnsignedSixteenSixteen_0);
        __writer.WriteScalar(this.Whole);
        __writer.Field(__StateField_SuperMetroid_Core_Spatial_UnsignedSixteenSixteen_1);
        __writer.WriteScalar(this.Fraction);
    }

    /// <summary>
    /// Nothing to visit: both fields are scalar ints.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Spatial_UnsignedSixteenSixteen(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Spatial_UnsignedSixteenSixteen(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Spatial_UnsignedSixteenSixteen(__visitor);
    }

    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private UnsignedSixteenSixteen(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_Spatial_UnsignedSixteenSixteen_0);
        // This path skips the 0..65535 checks of the public constructor; both parts are taken as
        // written.
        this.Whole = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Spatial_UnsignedSixteenSixteen_1);
        this.Fraction = __reader.ReadScalar<int>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing further is registered for this type.
        if (!__registry.Begin(typeof(SuperMetroid.Core.Spatial.UnsignedSixteenSixteen)))
            return;
        // The shape string lists Whole then Fraction as ints; it must match the write and read
        // sequences.
        __registry.Node(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Spatial.UnsignedSixteenSixteen"), (IStateGraphWriter __writer, SuperMetroid.Core.Spatial.UnsignedSixteenSixteen __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Spatial_UnsignedSixteenSixteen(__writer), (IStateGraphReader __reader) => new SuperMetroid.Core.Spatial.UnsignedSixteenSixteen(__reader, default), (SuperMetroid.Core.Spatial.UnsignedSixteenSixteen __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Spatial_UnsignedSixteenSixteen(__visitor), "SuperMetroid.Core.Spatial.UnsignedSixteenSixteen{Whole:int;Fraction:int;}");
    }

    /// <summary>
    /// Shared by the writer and the reader; the key text is what saved state is matched against.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Spatial_UnsignedSixteenSixteen_0 = new("SuperMetroid.Core.Spatial.UnsignedSixteenSixteen", "Whole");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Spatial_UnsignedSixteenSixteen_1 = new("SuperMetroid.Core.Spatial.UnsignedSixteenSixteen", "Fraction");
}
