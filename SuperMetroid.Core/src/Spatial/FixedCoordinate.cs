/*
 * Represents one axis of a position as a 16.16 fixed-point value: an unsigned 16-bit whole pixel
 * and a 16-bit fraction of a pixel. Movement methods pack both halves into one 32-bit subpixel
 * count, add or subtract in unsigned arithmetic and unpack the result, so a move past either end
 * of the 0..0xFFFF pixel range wraps around. The state-graph members write Whole and then
 * Fraction, the reading constructor reads them back in that same order, and __StateRegister hands
 * both to a registry.
 */
using System;
using System.Runtime.CompilerServices;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Spatial;

public readonly partial record struct FixedCoordinate : IStateGraphNode, IEquatable<FixedCoordinate>
{
    public const int LastFraction = 0xFFFF;
    /// <summary>
    /// The checked casts throw OverflowException for any argument outside 0..65535, such as a whole
    /// of -1 or 70000, rather than truncating it.
    /// </summary>
    public FixedCoordinate(int whole, int fraction) => (Whole, Fraction) = (checked((ushort)whole), checked((ushort)fraction));

    public ushort Whole { get; init; }
    public ushort Fraction { get; init; }

    public static FixedCoordinate Of(int whole, int fraction) => new(whole, fraction);
    public static FixedCoordinate FromWhole(int whole) => new(whole, 0);
    public PixelFraction FractionOfPixel => new(Fraction);
    /// <summary>
    /// The checked cast throws when the fraction's FinestSteps does not fit in 16 bits.
    /// </summary>
    public FixedCoordinate WithFraction(PixelFraction fraction) => this with { Fraction = checked((ushort)fraction.FinestSteps) };
    public FixedCoordinate WithoutFraction() => WithFraction(PixelFraction.None);
    /// <summary>
    /// The high 16 bits become Whole and the low 16 bits become Fraction; for example, 0x00128000
    /// gives whole 0x12 and fraction 0x8000 (half a pixel). These casts are unchecked, because the
    /// packed value always fits.
    /// </summary>
    private static FixedCoordinate FromSubpixels(uint subpixels) => new((ushort)(subpixels >> 16), (ushort)subpixels);
    private const int FractionsPerPixel = 0x10000;
    public const int HalfPixelFraction = 0x8000;
    /// <summary>
    /// Packs the coordinate so that one pixel equals 0x10000 subpixels, which lets whole and
    /// fraction carry into each other in a single add or subtract.
    /// </summary>
    private uint Subpixels => ((uint)Whole << 16) | Fraction;
    public FixedCoordinate WithWhole(int whole) => this with { Whole = checked((ushort)whole) };
    public FixedCoordinate WithWrappedWhole(int whole) => WithWhole(CoordinateAxis.Wrap(whole));
    /// <summary>
    /// Casting the signed raw value to uint turns adding a negative displacement into a
    /// two's-complement subtraction: 5.0 is 0x00050000, and adding a raw value of -0x8000 gives
    /// 0x00048000, which is whole 4 and fraction 0x8000.
    /// </summary>
    public FixedCoordinate MovedBy(SignedSixteenSixteen displacement) => FromSubpixels(Subpixels + (uint)displacement.RawValue);
    /// <summary>
    /// The sum wraps modulo 2^32 in the default unchecked context, so moving forward past whole
    /// 0xFFFF comes back near 0.
    /// </summary>
    public FixedCoordinate MovedForward(UnsignedSixteenSixteen distance) => FromSubpixels(Subpixels + distance.RawValue);
    /// <summary>
    /// Compares only the fraction halves, so the result is true exactly when they carry into the
    /// whole part: 0xC000 + 0x6000 = 0x12000, which is at least 0x10000, so the edge is crossed.
    /// The whole-pixel part of the distance does not affect the result.
    /// </summary>
    public bool CrossesPixelEdgeMovingForward(UnsignedSixteenSixteen distance) => Fraction + distance.Fraction >= FractionsPerPixel;
    /// <summary>
    /// The result is true when subtracting the fractions has to borrow from the whole part; for
    /// example, a fraction of 0x2000 moved back by 0x3000 borrows.
    /// </summary>
    public bool CrossesPixelEdgeMovingBack(UnsignedSixteenSixteen distance) => Fraction < distance.Fraction;
    public FixedCoordinate MovedBack(UnsignedSixteenSixteen distance) => FromSubpixels(Subpixels - distance.RawValue);
    /// <summary>
    /// Widens the 8.8 velocity to a 16.16 delta and then reuses the signed overload.
    /// </summary>
    public FixedCoordinate MovedBy(SignedEightEight velocity) => MovedBy(velocity.ToSixteenSixteenDelta());
    public static SignedSixteenSixteen operator -(FixedCoordinate to, FixedCoordinate from)
    {
        // Reinterprets the unsigned difference as signed. For to = 3.0 and from = 4.8000, the
        // difference is -0x18000.
        int difference = (int)(to.Subpixels - from.Subpixels);
        // The arithmetic shift rounds toward negative infinity and the mask keeps a non-negative
        // fraction, so -0x18000 becomes whole -2 plus fraction 0x8000, which is -1.5.
        return SignedSixteenSixteen.FromParts(difference >> 16, difference & LastFraction);
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Spatial_FixedCoordinate(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Spatial_FixedCoordinate(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Spatial_FixedCoordinate(IStateGraphWriter __writer)
    {
        // Writes the field count and then each field tag before its value; the reading constructor
        // below has to match this sequence exactly.
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Spatial_FixedCoordinate_0);
        __writer.WriteScalar(Whole);
        __writer.Field(__StateField_SuperMetroid_Core_Spatial_FixedCoordinate_1);
        __writer.WriteScalar(Fraction);
    }
    private void __StateVisitOwn_SuperMetroid_Core_Spatial_FixedCoordinate(IStateGraphVisitor __visitor)
    {
    }
    private void __StateVisit_SuperMetroid_Core_Spatial_FixedCoordinate(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Spatial_FixedCoordinate(__visitor);
    }

    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private FixedCoordinate(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_Spatial_FixedCoordinate_0);
        Whole = __reader.ReadScalar<ushort>();
        __reader.Field(__StateField_SuperMetroid_Core_Spatial_FixedCoordinate_1);
        Fraction = __reader.ReadScalar<ushort>();
    }
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Spatial_FixedCoordinate_0 = new StateGraphField("SuperMetroid.Core.Spatial.FixedCoordinate","Whole");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Spatial_FixedCoordinate_1 = new StateGraphField("SuperMetroid.Core.Spatial.FixedCoordinate","Fraction");
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing is registered. Otherwise Node receives the name, a
        // writer, a reader factory, a visitor and a shape string that lists both ushort fields.
        if (!__registry.Begin(typeof(FixedCoordinate))) return;
        __registry.Node(new StateGraphName("SuperMetroid.Core.Spatial.FixedCoordinate"), static (IStateGraphWriter __writer, FixedCoordinate __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Spatial_FixedCoordinate(__writer);
        }, static (IStateGraphReader __reader) =>
        {
            return new FixedCoordinate(__reader, new StateGraphRestore());
        }, static (FixedCoordinate __value, IStateGraphVisitor __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Spatial_FixedCoordinate(__visitor);
        }, "SuperMetroid.Core.Spatial.FixedCoordinate{Whole:ushort;Fraction:ushort;}");        
    }
}
