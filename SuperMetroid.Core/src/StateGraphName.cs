/*
 * Describes a state-graph type by a declared name plus type arguments, and carries the code that
 * saves, restores and walks such a name as a graph node. __StateRegister hands the registry a
 * StateGraphName for this very type and three delegates. The writer runs the restore-order step,
 * the reader runs the private reading constructor, and the visitor reports the fields. All three
 * go through the same two static field descriptors.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core;

public sealed partial class StateGraphName : IStateGraphNode
{
    /// <summary>
    /// A name with no type arguments, as in __StateRegister, passes an empty array.
    /// </summary>
    public StateGraphName(string declared, params Type[] arguments)
    {
        Declared = Ensure.NotNull(declared, nameof(declared));
        Arguments = Ensure.NotNull(arguments, nameof(arguments));
    }

    public string Declared { get; }
    public IReadOnlyList<Type> Arguments { get; }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_StateGraphName(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_StateGraphName(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_StateGraphName(IStateGraphWriter __writer)
    {
        // The count comes before the field pairs and must equal both the number of Field and Write
        // pairs below and the Fields(2) read back.
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_StateGraphName_0);
        __writer.Write(Declared);
        __writer.Field(__StateField_SuperMetroid_Core_StateGraphName_1);
        __writer.Write(Arguments);
    }

    private void __StateVisitOwn_SuperMetroid_Core_StateGraphName(IStateGraphVisitor __visitor)
    {
        // Both values are reported as children, unlike UpdateAlternation, whose visitor reports
        // nothing.
        __visitor.Child(__StateField_SuperMetroid_Core_StateGraphName_0, Declared);
        __visitor.Child(__StateField_SuperMetroid_Core_StateGraphName_1, Arguments);
    }

    private void __StateVisit_SuperMetroid_Core_StateGraphName(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_StateGraphName(__visitor);
    }

    [SetsRequiredMembers]
    private StateGraphName(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The reader is given this instance before any field is read. The struct nodes make no
        // such call.
        __reader.Created(this);
        // Must mirror __StateWriteOwn: two fields, Declared then Arguments.
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_StateGraphName_0);
        Declared = __reader.Read<string>();
        __reader.Field(__StateField_SuperMetroid_Core_StateGraphName_1);
        // Read back as IReadOnlyList<Type>, the same static type Arguments is written as.
        Arguments = __reader.Read<IReadOnlyList<Type>>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(StateGraphName))) { return; }

        // When Begin returns false, nothing further is registered for this type.
        __registry.Node<StateGraphName>(new StateGraphName("SuperMetroid.Core.StateGraphName"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_StateGraphName(__writer), __reader => new StateGraphName(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_StateGraphName(__visitor), null);
        // The registry is given the Type sequence shape that the Arguments field is written and
        // read through.
        __registry.Sequence<Type>();
    }

    /// <summary>
    /// Each descriptor pairs the declaring type name with one property name. The writer, the reader
    /// and the visitor must use the same descriptor for that field.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_StateGraphName_0 = new StateGraphField("SuperMetroid.Core.StateGraphName", "Declared");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_StateGraphName_1 = new StateGraphField("SuperMetroid.Core.StateGraphName", "Arguments");
}
