/*
 * Represents a 2-D displacement with a signed 16.16 fixed-point value on each axis, tagged with a
 * space type. It converts to and from whole-pixel Offset16 values and adds, subtracts and negates
 * component by component, relying on SignedSixteenSixteen's operators. Serialization mirrors
 * FixedPosition, writing X and Y under the argument tags and then again under the field tags.
 */
using System.Runtime.CompilerServices;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Spatial;

public readonly partial record struct FixedVector<TSpace>(SignedSixteenSixteen X, SignedSixteenSixteen Y) : IStateGraphNode
    where TSpace : ISpatialSpace
{
    /// <summary>
    /// The default value is zero on both axes.
    /// </summary>
    public static FixedVector<TSpace> Zero => default;
    /// <summary>
    /// Each offset component becomes a whole-pixel amount with a zero fraction.
    /// </summary>
    public static FixedVector<TSpace> FromWholePixels(Offset16<TSpace> offset) => new(SignedSixteenSixteen.FromWholePixels(offset.X), SignedSixteenSixteen.FromWholePixels(offset.Y));

    /// <summary>
    /// Reads each component's WholePixels.
    /// </summary>
    public Offset16<TSpace> Whole => new(X.WholePixels, Y.WholePixels);
    public FixedVector<TSpace> WithX(SignedSixteenSixteen x) => this with { X = x };
    public FixedVector<TSpace> WithY(SignedSixteenSixteen y) => this with { Y = y };
    /// <summary>
    /// Sets the whole-pixel parts and keeps each component's existing fraction.
    /// </summary>
    public FixedVector<TSpace> WithWhole(Offset16<TSpace> whole) => new(X.WithWholePixels(whole.X), Y.WithWholePixels(whole.Y));
    public FixedVector<TSpace> WithWholeX(int wholePixels) => WithX(X.WithWholePixels(wholePixels));
    public FixedVector<TSpace> WithWholeY(int wholePixels) => WithY(Y.WithWholePixels(wholePixels));
    public static FixedVector<TSpace> operator +(FixedVector<TSpace> left, FixedVector<TSpace> right) => new(left.X + right.X, left.Y + right.Y);
    /// <summary>
    /// Lifts the offset to a vector with zero fractions, so adding it never changes the sub-pixel
    /// parts of the vector.
    /// </summary>
    public static FixedVector<TSpace> operator +(FixedVector<TSpace> vector, Offset16<TSpace> wholePixels) => vector + FromWholePixels(wholePixels);
    public static FixedVector<TSpace> operator -(FixedVector<TSpace> vector, Offset16<TSpace> wholePixels) => vector - FromWholePixels(wholePixels);
    /// <summary>
    /// Negates each axis through SignedSixteenSixteen's unary minus.
    /// </summary>
    public static FixedVector<TSpace> operator -(FixedVector<TSpace> vector) => new(-vector.X, -vector.Y);
    public static FixedVector<TSpace> operator -(FixedVector<TSpace> left, FixedVector<TSpace> right) => new(left.X - right.X, left.Y - right.Y);

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Spatial_FixedVector_1(IStateGraphWriter __writer)
    {
        // Writes both components under the argument tags and then again under the field tags; a
        // reader has to expect both blocks in this order.
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Spatial_FixedVector_1_0);
        __writer.WriteValue(X);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Spatial_FixedVector_1_1);
        __writer.WriteValue(Y);
        __StateWriteOwn_SuperMetroid_Core_Spatial_FixedVector_1(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Spatial_FixedVector_1(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Spatial_FixedVector_1_0);
        __writer.WriteValue(X);
        __writer.Field(__StateField_SuperMetroid_Core_Spatial_FixedVector_1_1);
        __writer.WriteValue(Y);
    }
    private void __StateVisitOwn_SuperMetroid_Core_Spatial_FixedVector_1(IStateGraphVisitor __visitor)
    {
    }
    private void __StateVisit_SuperMetroid_Core_Spatial_FixedVector_1(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Spatial_FixedVector_1(__visitor);
    }
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Spatial_FixedVector_1_0 = new StateGraphField("SuperMetroid.Core.Spatial.FixedVector`1","X");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Spatial_FixedVector_1_1 = new StateGraphField("SuperMetroid.Core.Spatial.FixedVector`1","Y");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Spatial_FixedVector_1_0 = new StateGraphField("SuperMetroid.Core.Spatial.FixedVector`1","(X)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Spatial_FixedVector_1_1 = new StateGraphField("SuperMetroid.Core.Spatial.FixedVector`1","(Y)");
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Registers each closed generic separately, since the name carries typeof(TSpace).
        if (!__registry.Begin(typeof(FixedVector<TSpace>))) return;
        __registry.Node(new StateGraphName("SuperMetroid.Core.Spatial.FixedVector`1",typeof(TSpace)), static (IStateGraphWriter __writer, FixedVector<TSpace> __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Spatial_FixedVector_1(__writer);
        }, static (IStateGraphReader __reader) =>
        {
            return new FixedVector<TSpace>(__reader, new StateGraphRestore());
        }, static (FixedVector<TSpace> __value, IStateGraphVisitor __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Spatial_FixedVector_1(__visitor);
        });        
    }
}
