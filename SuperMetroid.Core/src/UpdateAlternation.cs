/*
 * Splits a running count into repeating cycles of twice CountsEachWay and tells which half a given
 * count falls in. Because it is a readonly record struct, two values compare equal when
 * CountsEachWay matches. The state graph stores it as one int scalar, which the private reading
 * constructor reads back in the writer's order.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core;

/// <summary>
/// Two update-paths that trade off, <see cref="CountsEachWay"/> counts each way.
/// </summary>
public readonly partial record struct UpdateAlternation : IStateGraphNode
{
    public UpdateAlternation(int countsEachWay)
    {
        // Values below 1 throw ArgumentOutOfRangeException, which keeps the cycle length in
        // IsInSecondHalfAt above zero.
        ArgumentOutOfRangeException.ThrowIfLessThan(countsEachWay, 1);
        CountsEachWay = countsEachWay;
    }

    public int CountsEachWay { get; }

    /// <summary>The second update-path runs over the second <see cref="CountsEachWay"/> counts of the
    /// cycle, the first over the first.</summary>
    public bool IsInSecondHalfAt(int count)
    {
        var cycle = 2 * CountsEachWay;
        // Adding cycle before the second modulo keeps the remainder non-negative for negative
        // counts. With CountsEachWay 3 the cycle is 6, so count 10 gives 4 and true, count 7 gives
        // 1 and false, and count -1 gives (-1 + 6) % 6 = 5 and true.
        return ((count % cycle) + cycle) % cycle >= CountsEachWay;
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_UpdateAlternation(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_UpdateAlternation(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_UpdateAlternation(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_UpdateAlternation_0);
        __writer.WriteScalar<int>(CountsEachWay);
    }

    private void __StateVisitOwn_SuperMetroid_Core_UpdateAlternation(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_UpdateAlternation(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_UpdateAlternation(__visitor);
    }

    [SetsRequiredMembers]
    private UpdateAlternation(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_UpdateAlternation_0);
        CountsEachWay = __reader.ReadScalar<int>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(UpdateAlternation))) { return; }

        // The trailing string lists the single int field, matching what the write path emits.
        __registry.Node<UpdateAlternation>(new StateGraphName("SuperMetroid.Core.UpdateAlternation"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_UpdateAlternation(__writer), __reader => new UpdateAlternation(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_UpdateAlternation(__visitor), "SuperMetroid.Core.UpdateAlternation{CountsEachWay:int;}");
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_UpdateAlternation_0 = new StateGraphField("SuperMetroid.Core.UpdateAlternation", "CountsEachWay");
}
