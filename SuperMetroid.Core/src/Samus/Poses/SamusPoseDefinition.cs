/*
 * Describes one of Samus's poses as an immutable record and connects it to a state graph so it can
 * be written, rebuilt and walked. Registration gives the registry three callbacks: one that writes
 * a pose, one that rebuilds a pose from a reader, and one that reports its child nodes. Writing
 * emits the eight positional values twice, first under parenthesised argument names and then under
 * plain field names, each time in constructor parameter order. Registration also declares the
 * facing and movement enums that the written values use.
 */
using SuperMetroid.Core.Samus.Movement;
using System;

namespace SuperMetroid.Core.Samus.Poses
{
    internal sealed partial record SamusPoseDefinition(
        SamusFacingDirection Facing,
        SamusMovementType Movement,
        SamusNoInputPose NoInput,
        SamusPoseAnimation Animation,
        SamusPoseInputList Inputs,
        int VerticalRadius,
        SamusPoseAim Aim,
        int ProjectileHeight) : IStateGraphNode
    {
        /// <summary>
        /// Every field descriptor below and the node name given to the registry use this qualified
        /// name. Changing it changes the identity under which written data is labelled.
        /// </summary>
        private const string StateTypeName = "SuperMetroid.Core.Samus.Poses.SamusPoseDefinition";

        /// <summary>
        /// These descriptors use the plain property names. The second write pass and the visitor
        /// use them.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_0 = new StateGraphField(StateTypeName, "Facing");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_1 = new StateGraphField(StateTypeName, "Movement");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_2 = new StateGraphField(StateTypeName, "NoInput");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_3 = new StateGraphField(StateTypeName, "Animation");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_4 = new StateGraphField(StateTypeName, "Inputs");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_5 = new StateGraphField(StateTypeName, "VerticalRadius");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_6 = new StateGraphField(StateTypeName, "Aim");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_7 = new StateGraphField(StateTypeName, "ProjectileHeight");

        /// <summary>
        /// These descriptors wrap each parameter name in parentheses. Only the first write pass
        /// uses them, to label the values in constructor argument order.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_0 = new StateGraphField(StateTypeName, "(Facing)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_1 = new StateGraphField(StateTypeName, "(Movement)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_2 = new StateGraphField(StateTypeName, "(NoInput)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_3 = new StateGraphField(StateTypeName, "(Animation)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_4 = new StateGraphField(StateTypeName, "(Inputs)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_5 = new StateGraphField(StateTypeName, "(VerticalRadius)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_6 = new StateGraphField(StateTypeName, "(Aim)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_7 = new StateGraphField(StateTypeName, "(ProjectileHeight)");

        /// <summary>
        /// This is the write callback given to the registry. It announces eight entries and writes
        /// each positional value under its argument descriptor. It then appends the own-field pass,
        /// so one call emits sixteen labelled values in two groups of eight.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition(IStateGraphWriter writer)
        {
            // This count must match the eight Field calls that follow. Adding a record parameter
            // means updating this number, both lists of descriptors, and both write passes.
            writer.Fields(8);
            writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_0);
            writer.WriteEnum<SamusFacingDirection>(Facing);
            writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_1);
            writer.WriteEnum<SamusMovementType>(Movement);
            writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_2);
            // NoInput is written through WriteValue, while Animation, Inputs and Aim go through
            // Write. Only those last three are reported as children by the visitor.
            writer.WriteValue<SamusNoInputPose>(NoInput);
            writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_3);
            writer.Write(Animation);
            writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_4);
            writer.Write(Inputs);
            writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_5);
            writer.WriteScalar<int>(VerticalRadius);
            writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_6);
            writer.Write(Aim);
            writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_7);
            writer.WriteScalar<int>(ProjectileHeight);
            // This call comes after the argument pass, so the plain-name group always follows the
            // argument group in the output.
            __StateWriteOwn_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition(writer);
        }

        /// <summary>
        /// Writes the same eight values in the same order as the argument pass, labelled with the
        /// plain property descriptors.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition(IStateGraphWriter writer)
        {
            writer.Fields(8);
            writer.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_0);
            writer.WriteEnum<SamusFacingDirection>(Facing);
            writer.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_1);
            writer.WriteEnum<SamusMovementType>(Movement);
            writer.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_2);
            writer.WriteValue<SamusNoInputPose>(NoInput);
            writer.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_3);
            writer.Write(Animation);
            writer.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_4);
            writer.Write(Inputs);
            writer.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_5);
            writer.WriteScalar<int>(VerticalRadius);
            writer.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_6);
            writer.Write(Aim);
            writer.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_7);
            writer.WriteScalar<int>(ProjectileHeight);
        }

        /// <summary>
        /// Reports only Animation, Inputs and Aim as child nodes. The two enums, the two integers
        /// and NoInput are written but not visited.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition(IStateGraphVisitor visitor)
        {
            visitor.Child(__StateField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_3, Animation);
            visitor.Child(__StateField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_4, Inputs);
            visitor.Child(__StateField_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition_6, Aim);
        }

        /// <summary>
        /// This is the visit callback given to the registry. It adds nothing beyond the own-field
        /// visit.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition(IStateGraphVisitor visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition(visitor);
        }

        /// <summary>
        /// Describing any pose registers the whole type, not just this instance.
        /// </summary>
        void IStateGraphNode.Describe(IStateGraphRegistry registry)
        {
            __StateRegister(registry);
        }

        /// <summary>
        /// The method is static, so the type can be registered without an instance.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry registry)
        {
            // When Begin returns false, the method returns before registering the node or either
            // enum.
            if (!registry.Begin(typeof(SamusPoseDefinition)))
            {
                return;
            }

            // Registers the node under its type name with an empty generic argument list. The read
            // callback rebuilds a pose through the constructor overload that takes a reader and a
            // default StateGraphRestore. That overload has to consume values in the same order the
            // write callback emits them. The last argument is passed as null.
            registry.Node<SamusPoseDefinition>(
                new StateGraphName(StateTypeName, Array.Empty<Type>()),
                new Action<IStateGraphWriter, SamusPoseDefinition>((writer, value) =>
                    value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition(writer)),
                new Func<IStateGraphReader, SamusPoseDefinition>(reader =>
                    new SamusPoseDefinition(reader, default(StateGraphRestore))),
                new Action<SamusPoseDefinition, IStateGraphVisitor>((value, visitor) =>
                    value.__StateVisit_SuperMetroid_Core_Samus_Poses_SamusPoseDefinition(visitor)),
                null);
            // Facing and Movement are written with WriteEnum, and their enum types are registered
            // here under their own qualified names. These names are separate from the pose's type
            // name.
            registry.Enum<SamusFacingDirection>(new StateGraphName("SuperMetroid.Core.Samus.SamusFacingDirection", Array.Empty<Type>()), false);
            registry.Enum<SamusMovementType>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusMovementType", Array.Empty<Type>()), false);
        }
    }
}
