/*
 * Names one field of a state graph node by its declaring type and field name, and both values must
 * pass Ensure.NotNull. Node types such as PacedCountdown and UpdateAlternation keep static
 * instances of it as labels: they hand a label to writer.Field before each value, and their
 * reading constructors expect the same labels back in the same order. Its own serialization
 * follows the two-group pattern of StateGraphCatalogMember, with argument fields first and then
 * property fields, and its visitor reports both strings as children.
 */
namespace SuperMetroid.Core;

public sealed partial class StateGraphField : IStateGraphNode
{
    public StateGraphField(string declaringType, string name)
    {
        DeclaringType = Ensure.NotNull(declaringType, nameof(declaringType));
        Name = Ensure.NotNull(name, nameof(name));
    }

    public string DeclaringType { get; }
    public string Name { get; }

    /// <summary>
    /// Gives "DeclaringType::Name", for example "SuperMetroid.Core.PacedCountdown::Left" for the
    /// label that PacedCountdown writes before Left.
    /// </summary>
    public override string ToString() => $"{DeclaringType}::{Name}";

    private void __StateWriteRestoreOrder_SuperMetroid_Core_StateGraphField(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_StateGraphField_0);
        __writer.Write(DeclaringType);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_StateGraphField_1);
        __writer.Write(Name);
        __StateWriteOwn_SuperMetroid_Core_StateGraphField(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_StateGraphField(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_StateGraphField_0);
        __writer.Write(DeclaringType);
        __writer.Field(__StateField_SuperMetroid_Core_StateGraphField_1);
        __writer.Write(Name);
    }

    private void __StateVisitOwn_SuperMetroid_Core_StateGraphField(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_StateGraphField_0, DeclaringType);
        __visitor.Child(__StateField_SuperMetroid_Core_StateGraphField_1, Name);
    }

    private void __StateVisit_SuperMetroid_Core_StateGraphField(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_StateGraphField(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(StateGraphField))) { return; }

        __registry.Node<StateGraphField>(new StateGraphName("SuperMetroid.Core.StateGraphField"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_StateGraphField(__writer), __reader => new StateGraphField(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_StateGraphField(__visitor), null);
    }

    /// <summary>
    /// These labels are themselves StateGraphField instances, built by the public constructor while
    /// the type's static fields initialize. The parenthesized names below match the constructor's
    /// lowercase parameters rather than the properties.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_StateGraphField_0 = new StateGraphField("SuperMetroid.Core.StateGraphField", "DeclaringType");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_StateGraphField_1 = new StateGraphField("SuperMetroid.Core.StateGraphField", "Name");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_StateGraphField_0 = new StateGraphField("SuperMetroid.Core.StateGraphField", "(declaringType)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_StateGraphField_1 = new StateGraphField("SuperMetroid.Core.StateGraphField", "(name)");
}
