/*
 * Pairs two fixed-point coordinates into a 2-D position, tagged with a space type so that
 * positions from different spaces do not mix. Whole-pixel views and edits go through Position16
 * and Offset16, while movement delegates each axis to FixedCoordinate, so its overflow checks and
 * wrapping apply per axis. Serialization writes X and Y twice: first under the "(X)" and "(Y)"
 * argument tags and then again under the "X" and "Y" field tags.
 */
using System.Runtime.CompilerServices;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Spatial;

public readonly partial record struct FixedPosition<TSpace>(FixedCoordinate X, FixedCoordinate Y) : IStateGraphNode
    where TSpace : ISpatialSpace
{
    /// <summary>
    /// The default value has both coordinates at whole 0 and fraction 0.
    /// </summary>
    public static FixedPosition<TSpace> Zero => default;

    /// <summary>
    /// Drops both fractions and keeps only the whole pixels.
    /// </summary>
    public Position16<TSpace> Whole => new(X.Whole, Y.Whole);
    /// <summary>
    /// Both fractions start at zero.
    /// </summary>
    public static FixedPosition<TSpace> FromWhole(Position16<TSpace> whole) => new(FixedCoordinate.FromWhole(whole.X), FixedCoordinate.FromWhole(whole.Y));
    /// <summary>
    /// Replaces only the whole parts and keeps the current fractions; each value passes through
    /// FixedCoordinate's checked cast.
    /// </summary>
    public FixedPosition<TSpace> WithWhole(Position16<TSpace> whole) => new(X.WithWhole(whole.X), Y.WithWhole(whole.Y));
    /// <summary>
    /// Keeps this position's whole pixels and takes only the sub-pixel parts from the source.
    /// </summary>
    public FixedPosition<TSpace> WithFractionsOf(FixedPosition<TSpace> source) => new(X.WithFraction(source.X.FractionOfPixel),
        Y.WithFraction(source.Y.FractionOfPixel));
    public FixedPosition<TSpace> WithoutFractions() => new(X.WithoutFraction(), Y.WithoutFraction());

    public FixedPosition<TSpace> WithX(FixedCoordinate x) => this with { X = x };
    public FixedPosition<TSpace> WithY(FixedCoordinate y) => this with { Y = y };
    public FixedPosition<TSpace> WithWholeX(int whole) => WithX(X.WithWhole(whole));
    public FixedPosition<TSpace> WithWholeY(int whole) => WithY(Y.WithWhole(whole));
    /// <summary>
    /// Routes the whole value through CoordinateAxis.Wrap before it is set, unlike WithWholeX,
    /// which passes it straight to the checked cast.
    /// </summary>
    public FixedPosition<TSpace> WithWrappedWholeX(int whole) => WithX(X.WithWrappedWhole(whole));
    public FixedPosition<TSpace> WithWrappedWholeY(int whole) => WithY(Y.WithWrappedWhole(whole));
    public FixedPosition<TSpace> WithFractionX(PixelFraction fraction) => WithX(X.WithFraction(fraction));
    public FixedPosition<TSpace> WithFractionY(PixelFraction fraction) => WithY(Y.WithFraction(fraction));
    /// <summary>
    /// Applies the offset through Position16 arithmetic on the whole parts only, so the fractions
    /// carry over unchanged: 10.8000 moved by 3 becomes 13.8000.
    /// </summary>
    public static FixedPosition<TSpace> operator +(FixedPosition<TSpace> position, Offset16<TSpace> offset) => position.WithWhole(position.Whole + offset);
    public static FixedPosition<TSpace> operator -(FixedPosition<TSpace> position, Offset16<TSpace> offset) => position.WithWhole(position.Whole - offset);

    /// <summary>
    /// Moves a single axis by a signed 16.16 delta; a fraction that crosses a pixel edge carries
    /// into the whole part, and the result wraps past either end.
    /// </summary>
    public FixedPosition<TSpace> AdvanceX(SignedSixteenSixteen delta) => WithX(X.MovedBy(delta));
    public FixedPosition<TSpace> AdvanceY(SignedSixteenSixteen delta) => WithY(Y.MovedBy(delta));
    /// <summary>
    /// Each velocity component goes to the matching FixedCoordinate.MovedBy overload, so X and Y
    /// advance independently.
    /// </summary>
    public FixedPosition<TSpace> MovedBy(PixelVelocity<TSpace> velocity) => WithX(X.MovedBy(velocity.X)).WithY(Y.MovedBy(velocity.Y));
    /// <summary>
    /// Adds a signed 16.16 vector, one component per axis.
    /// </summary>
    public FixedPosition<TSpace> Advance(FixedVector<TSpace> displacement) => new(X.MovedBy(displacement.X), Y.MovedBy(displacement.Y));

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Spatial_FixedPosition_1(IStateGraphWriter __writer)
    {
        // This first block writes X and Y under the argument tags. The own-field block that
        // follows writes them again under the plain field tags, so any reader has to consume both
        // blocks in this order.
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Spatial_FixedPosition_1_0);
        __writer.WriteValue(X);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Spatial_FixedPosition_1_1);
        __writer.WriteValue(Y);
        __StateWriteOwn_SuperMetroid_Core_Spatial_FixedPosition_1(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Spatial_FixedPosition_1(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Spatial_FixedPosition_1_0);
        __writer.WriteValue(X);
        __writer.Field(__StateField_SuperMetroid_Core_Spatial_FixedPosition_1_1);
        __writer.WriteValue(Y);
    }
    private void __StateVisitOwn_SuperMetroid_Core_Spatial_FixedPosition_1(IStateGraphVisitor __visitor)
    {
    }
    private void __StateVisit_SuperMetroid_Core_Spatial_FixedPosition_1(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Spatial_FixedPosition_1(__visitor);
    }
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Spatial_FixedPosition_1_0 = new StateGraphField("SuperMetroid.Core.Spatial.FixedPosition`1","X");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Spatial_FixedPosition_1_1 = new StateGraphField("SuperMetroid.Core.Spatial.FixedPosition`1","Y");
    /// <summary>
    /// Argument tags use parenthesized names to keep them apart from the plain field tags above.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Spatial_FixedPosition_1_0 = new StateGraphField("SuperMetroid.Core.Spatial.FixedPosition`1","(X)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Spatial_FixedPosition_1_1 = new StateGraphField("SuperMetroid.Core.Spatial.FixedPosition`1","(Y)");
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // The type passed to Begin is the closed generic, and the name includes typeof(TSpace), so
        // each space type registers as its own node.
        if (!__registry.Begin(typeof(FixedPosition<TSpace>))) return;
        __registry.Node(new StateGraphName("SuperMetroid.Core.Spatial.FixedPosition`1",typeof(TSpace)), static (IStateGraphWriter __writer, FixedPosition<TSpace> __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Spatial_FixedPosition_1(__writer);
        }, static (IStateGraphReader __reader) =>
        {
            return new FixedPosition<TSpace>(__reader, new StateGraphRestore());
        }, static (FixedPosition<TSpace> __value, IStateGraphVisitor __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Spatial_FixedPosition_1(__visitor);
        });        
    }
}
