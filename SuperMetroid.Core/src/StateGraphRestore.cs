/*
 * The context argument that the reading constructors in these files take, and that their
 * registrations pass as default. As a node it writes and reads only a field count of zero and
 * reports nothing to the visitor.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core;

/// <summary>
/// The state graph's own restore context. It writes no fields of its own.
/// </summary>
public readonly partial struct StateGraphRestore : IStateGraphNode
{
    private void __StateWriteRestoreOrder_SuperMetroid_Core_StateGraphRestore(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_StateGraphRestore(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_StateGraphRestore(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    private void __StateVisitOwn_SuperMetroid_Core_StateGraphRestore(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_StateGraphRestore(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_StateGraphRestore(__visitor);
    }

    [SetsRequiredMembers]
    private StateGraphRestore(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Fields(0);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(StateGraphRestore))) { return; }

        // The final string spells out the type name with an empty field list, matching the zero
        // fields that are written.
        __registry.Node<StateGraphRestore>(new StateGraphName("SuperMetroid.Core.StateGraphRestore"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_StateGraphRestore(__writer), __reader => new StateGraphRestore(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_StateGraphRestore(__visitor), "SuperMetroid.Core.StateGraphRestore{}");
    }
}
