/*
 * Serializes, visits and restores the knockback state records through the state-graph writer,
 * reader and visitor interfaces. Each case has a restore-order writer, an own-field writer and a
 * visit chain that runs the base visit before its own. The abstract base adds an empty field group
 * to each case. Moving is the only case that carries data, and its restore-order writer emits its
 * Direction enum twice: first under the argument descriptor, then under the field descriptor.
 * Describe on every type forwards to that type's own registration method.
 */
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using SuperMetroid.Core;
namespace SuperMetroid.Core.Samus.Movement;
public abstract partial record SamusKnockback : IStateGraphNode
{
    public sealed partial record Moving : SamusKnockback, IStateGraphNode
    {
        /// <summary>
        /// Descriptor for the Direction property, keyed by the nested type name in its '+' form.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Movement_SamusKnockback_Moving_0 = new StateGraphField("SuperMetroid.Core.Samus.Movement.SamusKnockback+Moving", "Direction");
        /// <summary>
        /// Descriptor for the same member as the positional constructor argument, with the name in
        /// parentheses.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Movement_SamusKnockback_Moving_0 = new StateGraphField("SuperMetroid.Core.Samus.Movement.SamusKnockback+Moving", "(Direction)");
        /// <summary>
        /// Writes three groups: the argument group, the own group and the base's empty group. The
        /// first two each carry Direction.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Movement_SamusKnockback_Moving(IStateGraphWriter __writer)
        {
            // Declares one field before the argument descriptor and its value follow.
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Movement_SamusKnockback_Moving_0);
            __writer.WriteEnum<SamusKnockbackDirection>(Direction);
            __StateWriteOwn_SuperMetroid_Core_Samus_Movement_SamusKnockback_Moving(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Samus_Movement_SamusKnockback(__writer);
        }
        private void __StateWriteOwn_SuperMetroid_Core_Samus_Movement_SamusKnockback_Moving(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Samus_Movement_SamusKnockback_Moving_0);
            __writer.WriteEnum<SamusKnockbackDirection>(Direction);
        }
        /// <summary>
        /// Empty, so none of Moving's own members are passed to the visitor.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Samus_Movement_SamusKnockback_Moving(IStateGraphVisitor __visitor)
        {
            
        }
        /// <summary>
        /// Base visit runs before the case's own visit, the same order every case uses.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Samus_Movement_SamusKnockback_Moving(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Samus_Movement_SamusKnockback(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Samus_Movement_SamusKnockback_Moving(__visitor);
        }
        /// <summary>
        /// Inside Moving, __StateRegister resolves to Moving's static method, so only the Moving
        /// node and its enum are registered here.
        /// </summary>
        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }
    }
    public sealed partial record NoKnockback : SamusKnockback, IStateGraphNode
    {
        /// <summary>
        /// Writes the base group first, then the own group. This matches the reader constructor,
        /// where the base constructor reads its empty group before this one reads its own.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Movement_SamusKnockback_NoKnockback(IStateGraphWriter __writer)
        {
            __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Movement_SamusKnockback(__writer);
            __StateWriteOwn_SuperMetroid_Core_Samus_Movement_SamusKnockback_NoKnockback(__writer);
        }
        private void __StateWriteOwn_SuperMetroid_Core_Samus_Movement_SamusKnockback_NoKnockback(IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }
        private void __StateVisitOwn_SuperMetroid_Core_Samus_Movement_SamusKnockback_NoKnockback(IStateGraphVisitor __visitor)
        {
            
        }
        private void __StateVisit_SuperMetroid_Core_Samus_Movement_SamusKnockback_NoKnockback(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Samus_Movement_SamusKnockback(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Samus_Movement_SamusKnockback_NoKnockback(__visitor);
        }
        /// <summary>
        /// Reads in two steps. The base constructor registers the instance and reads one empty
        /// group, then this constructor registers it again and reads its own empty group.
        /// </summary>
        [SetsRequiredMembers]
        private NoKnockback(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
        {
            __reader.Created(this);
            __reader.Fields(0);
        }
        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }
    }
    public sealed partial record HandedBack : SamusKnockback, IStateGraphNode
    {
        /// <summary>
        /// Writes the own group first, then the base group, the reverse of NoKnockback. The reader
        /// constructor below reads them in the same order.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Movement_SamusKnockback_HandedBack(IStateGraphWriter __writer)
        {
            __StateWriteOwn_SuperMetroid_Core_Samus_Movement_SamusKnockback_HandedBack(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Samus_Movement_SamusKnockback(__writer);
        }
        private void __StateWriteOwn_SuperMetroid_Core_Samus_Movement_SamusKnockback_HandedBack(IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }
        private void __StateVisitOwn_SuperMetroid_Core_Samus_Movement_SamusKnockback_HandedBack(IStateGraphVisitor __visitor)
        {
            
        }
        private void __StateVisit_SuperMetroid_Core_Samus_Movement_SamusKnockback_HandedBack(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Samus_Movement_SamusKnockback(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Samus_Movement_SamusKnockback_HandedBack(__visitor);
        }
        /// <summary>
        /// Chains to the parameterless constructor rather than the reading base constructor. It
        /// then reads its own empty group and restores the base group, matching the writer's order.
        /// </summary>
        [SetsRequiredMembers]
        private HandedBack(IStateGraphReader __reader, StateGraphRestore __restore) : this()
        {
            __reader.Created(this);
            __reader.Fields(0);
            __StateRestoreOwn_SuperMetroid_Core_Samus_Movement_SamusKnockback(__reader);
        }
        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }
    }
    /// <summary>
    /// The base's restore order consists only of its own empty group.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Movement_SamusKnockback(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Samus_Movement_SamusKnockback(__writer);
    }
    protected void __StateWriteOwn_SuperMetroid_Core_Samus_Movement_SamusKnockback(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }
    protected void __StateWriteOwnAll_SuperMetroid_Core_Samus_Movement_SamusKnockback(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }
    protected void __StateVisitOwn_SuperMetroid_Core_Samus_Movement_SamusKnockback(IStateGraphVisitor __visitor)
    {
        
    }
    protected void __StateVisit_SuperMetroid_Core_Samus_Movement_SamusKnockback(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Samus_Movement_SamusKnockback(__visitor);
    }
    /// <summary>
    /// Reads the base's empty field group. HandedBack calls this instead of the reading base
    /// constructor.
    /// </summary>
    protected void __StateRestoreOwn_SuperMetroid_Core_Samus_Movement_SamusKnockback(IStateGraphReader __reader)
    {
        __reader.Fields(0);
    }
    /// <summary>
    /// Reading constructor used by NoKnockback. It registers the new instance with the reader
    /// before the instance's empty field group is read.
    /// </summary>
    [SetsRequiredMembers]
    protected SamusKnockback(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(0);
    }
    /// <summary>
    /// Describes the whole hierarchy, because the base registration also registers all three cases.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
}
