/*
 * Record that pairs a name with a Func<object> reader and is stored as a state graph node. Writing
 * goes through __StateWriteRestoreOrder, which emits Name and Read under the parenthesized
 * argument fields first and then again under the property fields. The stream therefore holds two
 * field groups of two values each. The visitor walks both values as children, and __StateRegister
 * passes the write, read and visit lambdas to the registry with no shape string.
 */
namespace SuperMetroid.Core;

public sealed partial record StateGraphCatalogMember(
    string Name,
    Func<object> Read) : IStateGraphNode
{
    private void __StateWriteRestoreOrder_SuperMetroid_Core_StateGraphCatalogMember(IStateGraphWriter __writer)
    {
        // The argument fields are separate StateGraphField instances from the property fields and
        // differ only by the parentheses in their names, so both groups are emitted even though
        // they carry the same two values.
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_StateGraphCatalogMember_0);
        __writer.Write(Name);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_StateGraphCatalogMember_1);
        __writer.Write(Read);
        __StateWriteOwn_SuperMetroid_Core_StateGraphCatalogMember(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_StateGraphCatalogMember(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_StateGraphCatalogMember_0);
        __writer.Write(Name);
        __writer.Field(__StateField_SuperMetroid_Core_StateGraphCatalogMember_1);
        __writer.Write(Read);
    }

    private void __StateVisitOwn_SuperMetroid_Core_StateGraphCatalogMember(IStateGraphVisitor __visitor)
    {
        // Unlike the int in PacedCountdown, both members are object references, and both are
        // reported to the visitor as children.
        __visitor.Child(__StateField_SuperMetroid_Core_StateGraphCatalogMember_0, Name);
        __visitor.Child(__StateField_SuperMetroid_Core_StateGraphCatalogMember_1, Read);
    }

    private void __StateVisit_SuperMetroid_Core_StateGraphCatalogMember(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_StateGraphCatalogMember(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(StateGraphCatalogMember))) { return; }

        __registry.Node<StateGraphCatalogMember>(new StateGraphName("SuperMetroid.Core.StateGraphCatalogMember"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_StateGraphCatalogMember(__writer), __reader => new StateGraphCatalogMember(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_StateGraphCatalogMember(__visitor), null);
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_StateGraphCatalogMember_0 = new StateGraphField("SuperMetroid.Core.StateGraphCatalogMember", "Name");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_StateGraphCatalogMember_1 = new StateGraphField("SuperMetroid.Core.StateGraphCatalogMember", "Read");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_StateGraphCatalogMember_0 = new StateGraphField("SuperMetroid.Core.StateGraphCatalogMember", "(Name)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_StateGraphCatalogMember_1 = new StateGraphField("SuperMetroid.Core.StateGraphCatalogMember", "(Read)");
}
