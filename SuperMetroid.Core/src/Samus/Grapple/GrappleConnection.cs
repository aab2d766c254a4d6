/*
 * Registers a grapple connection, a pair of a connection kind and a Samus pose, with a state graph
 * registry so values can be written, read back and visited. Describe forwards to a static
 * registration that, once Begin accepts the type, registers a node with write, read and visit
 * delegates plus a shape string, then registers both enum types. Writing emits the two values
 * twice: first under parenthesized argument field names, then under plain field names. Visiting
 * reaches an empty body, so neither value is reported to the visitor.
 */
using SuperMetroid.Core.Samus.Poses;

namespace SuperMetroid.Core.Samus.Grapple;

internal readonly partial record struct GrappleConnection(
    GrappleConnectionKind Kind,
    SamusPoseId Pose)
    : global::SuperMetroid.Core.IStateGraphNode
{
    /// <summary>
    /// Explicit interface implementation, so it is reachable only through IStateGraphNode; all work
    /// happens in the static registration.
    /// </summary>
    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // When Begin returns false for this type, nothing further is registered here, including
        // the two enum types below.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Samus.Grapple.GrappleConnection)))
        {
            return;
        }
        // The shape string lists four entries, (Kind), (Pose), Kind and Pose, in the same order
        // the write delegate emits them. Reading builds the value from the reader with a default
        // restore argument.
        __registry.Node<global::SuperMetroid.Core.Samus.Grapple.GrappleConnection>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Grapple.GrappleConnection"), (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Samus.Grapple.GrappleConnection __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Grapple_GrappleConnection(__writer);
        }, (global::SuperMetroid.Core.IStateGraphReader __reader) => new global::SuperMetroid.Core.Samus.Grapple.GrappleConnection(__reader, default(global::SuperMetroid.Core.StateGraphRestore)), (global::SuperMetroid.Core.Samus.Grapple.GrappleConnection __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Samus_Grapple_GrappleConnection(__visitor);
        }, "SuperMetroid.Core.Samus.Grapple.GrappleConnection{(Kind):SuperMetroid.Core.Samus.Grapple.GrappleConnectionKind;(Pose):SuperMetroid.Core.Samus.Poses.SamusPoseId;Kind:SuperMetroid.Core.Samus.Grapple.GrappleConnectionKind;Pose:SuperMetroid.Core.Samus.Poses.SamusPoseId;}");
        // Both enum types used by the fields are registered after the node, each with false as its
        // second argument.
        __registry.Enum<global::SuperMetroid.Core.Samus.Grapple.GrappleConnectionKind>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Grapple.GrappleConnectionKind"), false);
        __registry.Enum<global::SuperMetroid.Core.Samus.Poses.SamusPoseId>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPoseId"), false);
    }

    /// <summary>
    /// Field descriptors are built once per type and reused on every write; the _0 and _1 pairs
    /// name Kind and Pose, and the Argument pair uses the parenthesized names.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Grapple_GrappleConnection_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Grapple.GrappleConnection", "Kind");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Grapple_GrappleConnection_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Grapple.GrappleConnection", "Pose");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Grapple_GrappleConnection_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Grapple.GrappleConnection", "(Kind)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Grapple_GrappleConnection_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Grapple.GrappleConnection", "(Pose)");

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Grapple_GrappleConnection(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // This two-field block covers the arguments only. WriteOwn then declares its own two
        // fields, so one written value carries Kind and Pose once in each block.
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Grapple_GrappleConnection_0);
        __writer.WriteEnum<global::SuperMetroid.Core.Samus.Grapple.GrappleConnectionKind>(Kind);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Grapple_GrappleConnection_1);
        __writer.WriteEnum<global::SuperMetroid.Core.Samus.Poses.SamusPoseId>(Pose);
        // Own fields must follow the arguments; swapping these steps would no longer match the
        // order in the registered shape string.
        __StateWriteOwn_SuperMetroid_Core_Samus_Grapple_GrappleConnection(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Samus_Grapple_GrappleConnection(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Grapple_GrappleConnection_0);
        __writer.WriteEnum<global::SuperMetroid.Core.Samus.Grapple.GrappleConnectionKind>(Kind);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Grapple_GrappleConnection_1);
        __writer.WriteEnum<global::SuperMetroid.Core.Samus.Poses.SamusPoseId>(Pose);
    }

    /// <summary>
    /// Empty: Kind and Pose are enum values with nothing further for a visitor to reach.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Samus_Grapple_GrappleConnection(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
    }

    /// <summary>
    /// Called by the registered visit delegate for each value, and forwards straight to the
    /// own-visit step.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Samus_Grapple_GrappleConnection(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Samus_Grapple_GrappleConnection(__visitor);
    }
}
