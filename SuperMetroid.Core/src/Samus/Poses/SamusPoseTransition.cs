
/*
 * Makes the pose-transition record, which pairs a prospective pose with its setup, describable,
 * writable and traversable by the state-graph registry. Registration, reached through Describe or
 * __StateRegister, declares the node with a writer, a reader-based factory, a visitor and a shape
 * string, then registers the pose enum. Writing emits the two positional arguments under
 * parenthesized field names, followed by the same two values under plain names. Visiting descends
 * only into Setup.
 */
namespace SuperMetroid.Core.Samus.Poses;

/// <summary>
/// Represents one explicit transition guard in the Samus pose-transition table.
/// </summary>
public readonly partial record struct SamusPoseTransition(SamusPoseId ProspectivePose, SamusPoseTransitionSetup Setup) : IStateGraphNode
{
       /// <summary>
       /// Forwards to the static registration so that a caller holding only IStateGraphNode reaches
       /// the same path.
       /// </summary>
       void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
       {
           __StateRegister(__registry);
       }

       internal static void __StateRegister(IStateGraphRegistry __registry)
       {
           // When Begin returns false, registration stops before any node or enum is declared.
           if (!__registry.Begin(typeof(SuperMetroid.Core.Samus.Poses.SamusPoseTransition)))
           {
               return;
           }
       
           // The shape string lists the parenthesized argument names and then the plain names,
           // marking Setup with &, in the same order the writer emits them.
           __registry.Node<SuperMetroid.Core.Samus.Poses.SamusPoseTransition>(
               new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPoseTransition"),
               (__writer, __value) =>
               {
                   __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Poses_SamusPoseTransition(__writer);
               },
               __reader => new SuperMetroid.Core.Samus.Poses.SamusPoseTransition(__reader, default),
               (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Poses_SamusPoseTransition(__visitor),
               "SuperMetroid.Core.Samus.Poses.SamusPoseTransition{(ProspectivePose):SuperMetroid.Core.Samus.Poses.SamusPoseId;(Setup):&SuperMetroid.Core.Samus.Poses.SamusPoseTransitionSetup;ProspectivePose:SuperMetroid.Core.Samus.Poses.SamusPoseId;Setup:&SuperMetroid.Core.Samus.Poses.SamusPoseTransitionSetup;}");
           // ProspectivePose is written with WriteEnum, so its enum type is registered alongside
           // the node.
           __registry.Enum<global::SuperMetroid.Core.Samus.Poses.SamusPoseId>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPoseId"), false);
       }

       private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Poses_SamusPoseTransition(global::SuperMetroid.Core.IStateGraphWriter __writer)
       {
           // This two-field argument block is followed by the own-field block, so each record
           // writes four values: ProspectivePose and Setup under argument keys, then the same two
           // again under plain keys.
           __writer.Fields(2);
           __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusPoseTransition_0);
           __writer.WriteEnum<global::SuperMetroid.Core.Samus.Poses.SamusPoseId>(ProspectivePose);
           __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusPoseTransition_1);
           __writer.Write(Setup);
           __StateWriteOwn_SuperMetroid_Core_Samus_Poses_SamusPoseTransition(__writer);
       }

       private void __StateWriteOwn_SuperMetroid_Core_Samus_Poses_SamusPoseTransition(global::SuperMetroid.Core.IStateGraphWriter __writer)
       {
           __writer.Fields(2);
           __writer.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusPoseTransition_0);
           __writer.WriteEnum<global::SuperMetroid.Core.Samus.Poses.SamusPoseId>(ProspectivePose);
           __writer.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusPoseTransition_1);
           __writer.Write(Setup);
       }

       private void __StateVisitOwn_SuperMetroid_Core_Samus_Poses_SamusPoseTransition(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
       {
           // Only Setup is handed to the visitor as a child; the enum-valued ProspectivePose has
           // nothing to walk.
           __visitor.Child(__StateField_SuperMetroid_Core_Samus_Poses_SamusPoseTransition_1, Setup);
       }

       private void __StateVisit_SuperMetroid_Core_Samus_Poses_SamusPoseTransition(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
       {
           __StateVisitOwn_SuperMetroid_Core_Samus_Poses_SamusPoseTransition(__visitor);
       }

       /// <summary>
       /// Static keys shared by every instance pair the declaring type name with a member name; the
       /// argument keys below differ from these only by the surrounding parentheses.
       /// </summary>
       private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Poses_SamusPoseTransition_0 = new("SuperMetroid.Core.Samus.Poses.SamusPoseTransition", "ProspectivePose");
       private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Poses_SamusPoseTransition_1 = new("SuperMetroid.Core.Samus.Poses.SamusPoseTransition", "Setup");
       private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusPoseTransition_0 = new("SuperMetroid.Core.Samus.Poses.SamusPoseTransition", "(ProspectivePose)");
       private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusPoseTransition_1 = new("SuperMetroid.Core.Samus.Poses.SamusPoseTransition", "(Setup)");
}
