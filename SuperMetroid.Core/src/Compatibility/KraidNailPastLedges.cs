/*
 * Holds Kraid's left offset once the bound of the record after his ledges has passed a check, and
 * writes and restores that offset through the state graph. The constructor wraps both inputs,
 * keeps only the offset, and throws when the bound lies within NailReachAboveBody of his body. The
 * restoring constructor reads the offset back without that check, in the same field order the
 * writer uses.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The left offset of the contour record after Kraid's ledges. The record's bound must lie at least
/// <see cref="NailReachAboveBody"/> pixels above his body.
/// </summary>
public sealed partial class KraidNailPastLedges : IStateGraphNode
{
    private const int NailReachAboveBody = 512;

    public KraidNailPastLedges(int leftOffset, int bound)
    {
        // The offset goes through Ensure.BetweenInclusive with the short bounds and then
        // CoordinateAxis.Wrap before it is stored.
        LeftOffset = CoordinateAxis.Wrap(Ensure.BetweenInclusive(
            short.MinValue, short.MaxValue, leftOffset, nameof(leftOffset)));

        // The bound gets the same short check and wrap and is compared with the row
        // NailReachAboveBody above the body through CoordinateAxis.Difference. It is not kept once
        // this test passes.
        if (CoordinateAxis.Difference(
                CoordinateAxis.Wrap(Ensure.BetweenInclusive(
                    short.MinValue, short.MaxValue, bound, nameof(bound))), -NailReachAboveBody) > 0)
        {
            throw new InvalidDataException(
                $"The contour record after Kraid's ledges bounds nails at {bound}, within the " +
                $"{NailReachAboveBody} pixels a nail reaches above his body.");
        }
    }

    public int LeftOffset { get; }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_KraidNailPastLedges(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Compatibility_KraidNailPastLedges(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Compatibility_KraidNailPastLedges(IStateGraphWriter __writer)
    {
        // One field, the offset, is written, and the restoring constructor must read the same
        // count and field in this order.
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Compatibility_KraidNailPastLedges_0);
        __writer.WriteScalar(LeftOffset);
    }

    /// <summary>
    /// Empty because the only state is a scalar, with no child nodes to visit.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Compatibility_KraidNailPastLedges(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Compatibility_KraidNailPastLedges(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Compatibility_KraidNailPastLedges(__visitor);
    }

    #pragma warning disable CS8618, CS9264
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private KraidNailPastLedges(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The new instance is handed to the reader before its field is read. The bound test of the
        // public constructor is not run on this path.
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Compatibility_KraidNailPastLedges_0);
        LeftOffset = __reader.ReadScalar<int>();
    }
    #pragma warning restore CS8618, CS9264

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) { __StateRegister(__registry); }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Describes the node only when Begin returns true, and otherwise returns at once.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Compatibility.KraidNailPastLedges))) return;
        __registry.Node<global::SuperMetroid.Core.Compatibility.KraidNailPastLedges>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Compatibility.KraidNailPastLedges"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_KraidNailPastLedges(__writer), static (__reader) => new global::SuperMetroid.Core.Compatibility.KraidNailPastLedges(__reader, default(global::SuperMetroid.Core.StateGraphRestore)), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Compatibility_KraidNailPastLedges(__visitor));
    }

    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Compatibility_KraidNailPastLedges_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Compatibility.KraidNailPastLedges", "LeftOffset");
}
