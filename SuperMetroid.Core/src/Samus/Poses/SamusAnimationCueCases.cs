/*
 * Holds eleven handler delegates, one for each animation cue type. Each delegate turns a cue value
 * plus a caller-supplied TContext into a TResult. The record also takes part in the state-graph
 * system. Registration gives the registry four things: a name built from the open generic name and
 * both type arguments, a writer callback, a factory that builds an instance from a reader, and a
 * visitor callback. Writing emits the eleven delegates in two blocks, first under parenthesised
 * names and then under plain names. Visiting, equality, hashing, printing, copying and
 * deconstruction all walk the same eleven members in primary-constructor order.
 */
using SuperMetroid.Core;
using System;
using System.Text;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

#nullable enable

namespace SuperMetroid.Core.Samus.Poses;

internal sealed partial record SamusAnimationCueCases<TContext, TResult>(System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationHold, TContext, TResult> Hold, System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationLoopUnlessLowEnergy, TContext, TResult> LoopUnlessLowEnergy, System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationInstallDrainedFall, TContext, TResult> InstallDrainedFall, System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationTurnTransition, TContext, TResult> TurnTransition, System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationItemAirborneTransition, TContext, TResult> ItemAirborneTransition, System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationWallJumpSelect, TContext, TResult> WallJumpSelect, System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationVerticalSpeedTransition, TContext, TResult> VerticalSpeedTransition, System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationItemTransition, TContext, TResult> ItemTransition, System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationTransition, TContext, TResult> Transition, System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationRepeat, TContext, TResult> Repeat, System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationRestart, TContext, TResult> Restart) : global::SuperMetroid.Core.IStateGraphNode
{
    /// <summary>
    /// Plain-name field descriptors. Each one pairs the type's open generic name (with its arity
    /// suffix `2) with one member name, and the index suffix 0 to 10 follows constructor parameter
    /// order. The own-state writer and the visitor label every delegate with these, so renaming a
    /// member means updating its string here as well.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Poses.SamusAnimationCueCases`2", "Hold");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Poses.SamusAnimationCueCases`2", "LoopUnlessLowEnergy");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Poses.SamusAnimationCueCases`2", "InstallDrainedFall");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_3 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Poses.SamusAnimationCueCases`2", "TurnTransition");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_4 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Poses.SamusAnimationCueCases`2", "ItemAirborneTransition");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_5 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Poses.SamusAnimationCueCases`2", "WallJumpSelect");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_6 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Poses.SamusAnimationCueCases`2", "VerticalSpeedTransition");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_7 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Poses.SamusAnimationCueCases`2", "ItemTransition");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_8 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Poses.SamusAnimationCueCases`2", "Transition");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_9 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Poses.SamusAnimationCueCases`2", "Repeat");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_10 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Poses.SamusAnimationCueCases`2", "Restart");
    /// <summary>
    /// A second set of descriptors for the same eleven members, with each name wrapped in
    /// parentheses, for example "(Hold)" rather than "Hold". Only the restore-order writer uses
    /// them, which keeps its argument block apart from the own-state block that carries the same
    /// delegates under plain names.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Poses.SamusAnimationCueCases`2", "(Hold)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Poses.SamusAnimationCueCases`2", "(LoopUnlessLowEnergy)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Poses.SamusAnimationCueCases`2", "(InstallDrainedFall)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_3 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Poses.SamusAnimationCueCases`2", "(TurnTransition)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_4 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Poses.SamusAnimationCueCases`2", "(ItemAirborneTransition)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_5 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Poses.SamusAnimationCueCases`2", "(WallJumpSelect)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_6 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Poses.SamusAnimationCueCases`2", "(VerticalSpeedTransition)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_7 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Poses.SamusAnimationCueCases`2", "(ItemTransition)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_8 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Poses.SamusAnimationCueCases`2", "(Transition)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_9 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Poses.SamusAnimationCueCases`2", "(Repeat)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_10 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Poses.SamusAnimationCueCases`2", "(Restart)");
    /// <summary>
    /// Writes the argument block and then the own-state block, so one full write carries each
    /// delegate twice, first under "(Name)" and then under "Name". The registry's writer callback
    /// calls this method. Within each block the entries follow the primary-constructor parameter
    /// order: Hold first, Restart last.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // The count of 11 announced here matches the eleven Field/Write pairs that follow. Adding
        // or removing a member means changing this number, adding or removing a Field/Write pair
        // and a descriptor, and doing the same in the own-state writer.
        __writer.Fields(11);
        // Each Field call names the slot that the next Write call fills. The pairs must stay
        // together and in this order, or a value would land under the wrong label.
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_0);
        __writer.Write(Hold);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_1);
        __writer.Write(LoopUnlessLowEnergy);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_2);
        __writer.Write(InstallDrainedFall);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_3);
        __writer.Write(TurnTransition);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_4);
        __writer.Write(ItemAirborneTransition);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_5);
        __writer.Write(WallJumpSelect);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_6);
        __writer.Write(VerticalSpeedTransition);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_7);
        __writer.Write(ItemTransition);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_8);
        __writer.Write(Transition);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_9);
        __writer.Write(Repeat);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_10);
        __writer.Write(Restart);
        // The own-state block is appended only after all eleven argument entries, so the written
        // sequence is: count, eleven labelled arguments, count, eleven labelled members.
        __StateWriteOwn_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2(__writer);
    }
    /// <summary>
    /// Writes the record's own state: a count of 11, then each delegate under its plain descriptor.
    /// In this code it is called only at the end of the restore-order writer and is not registered
    /// on its own.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // This has the same count as the argument block because both blocks cover exactly the
        // eleven positional members. If one block grows, the other must grow with it.
        __writer.Fields(11);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_0);
        __writer.Write(Hold);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_1);
        __writer.Write(LoopUnlessLowEnergy);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_2);
        __writer.Write(InstallDrainedFall);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_3);
        __writer.Write(TurnTransition);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_4);
        __writer.Write(ItemAirborneTransition);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_5);
        __writer.Write(WallJumpSelect);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_6);
        __writer.Write(VerticalSpeedTransition);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_7);
        __writer.Write(ItemTransition);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_8);
        __writer.Write(Transition);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_9);
        __writer.Write(Repeat);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_10);
        __writer.Write(Restart);
    }
    /// <summary>
    /// Reports each delegate to the visitor as a child, under the same plain descriptors the
    /// own-state writer uses and in the same order. A null member is passed to Child unchanged.
    /// Nothing here skips or checks nulls, so how they are handled depends on the visitor.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        // Hold is visited first and Restart last, matching the writers.
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_0, Hold);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_1, LoopUnlessLowEnergy);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_2, InstallDrainedFall);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_3, TurnTransition);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_4, ItemAirborneTransition);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_5, WallJumpSelect);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_6, VerticalSpeedTransition);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_7, ItemTransition);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_8, Transition);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_9, Repeat);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2_10, Restart);
    }
    /// <summary>
    /// Visit entry point that the registry's visitor callback calls. It only forwards to the
    /// own-member visit, so anything added to the visit has to go into that method to take effect.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2(__visitor);
    }
    /// <summary>
    /// Explicit interface implementation, so it can be reached only through an IStateGraphNode
    /// reference. It just delegates to the static registration, which means describing an instance
    /// and registering by type follow one code path.
    /// </summary>
    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
    /// <summary>
    /// Static registration for one closed generic type. Each distinct TContext and TResult pair has
    /// its own typeof, so each pair begins and registers on its own.
    /// </summary>
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // Begin is given the closed type, for example SamusAnimationCueCases<int, bool>. When it
        // returns false, the method exits before any node is added.
        if (!__registry.Begin(typeof(SamusAnimationCueCases<TContext, TResult>)))
        {
            return;
        }
        // The node name combines the open generic name "SamusAnimationCueCases`2" with
        // typeof(TContext) and typeof(TResult), so closed types with different arguments get
        // different names. The callbacks passed, in order, are: write through the restore-order
        // writer, build an instance from an IStateGraphReader with a default StateGraphRestore
        // value, and visit through the visit entry point. The final argument is null.
        __registry.Node<SamusAnimationCueCases<TContext, TResult>>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Poses.SamusAnimationCueCases`2", typeof(TContext), typeof(TResult)), ( global::SuperMetroid.Core.IStateGraphWriter __writer , SamusAnimationCueCases<TContext, TResult> __value ) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2(__writer), ( global::SuperMetroid.Core.IStateGraphReader __reader ) => new SamusAnimationCueCases<TContext, TResult>(__reader, default(global::SuperMetroid.Core.StateGraphRestore)), ( SamusAnimationCueCases<TContext, TResult> __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor ) => __value.__StateVisit_SuperMetroid_Core_Samus_Poses_SamusAnimationCueCases_2(__visitor), null );
    }
    /// <summary>
    /// Formats the record as "SamusAnimationCueCases { Hold = ..., ..., Restart = ... }". The
    /// printed name leaves out the type arguments, so instances with different TContext or TResult
    /// print the same prefix.
    /// </summary>
    public override string ToString()
    {
        StringBuilder __builder = new StringBuilder();
        __builder.Append("SamusAnimationCueCases");
        __builder.Append(" { ");
        // The space before the closing brace is added only when PrintMembers returns true. It
        // always does here, so the text always ends with " }".
        if (PrintMembers(__builder))
        {
            __builder.Append(' ');
        }
        __builder.Append('}');
        return __builder.ToString();
    }
    private bool PrintMembers(StringBuilder builder)
    {
        // If printing recurses too deeply, this throws InsufficientExecutionStackException instead
        // of letting the stack overflow.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Hold = ");
        // Each delegate goes through StringBuilder.Append(object). That appends the delegate's
        // ToString text, which for a delegate is its type name, so every member prints as a Func
        // type rather than as the method it targets. A null member appends nothing and leaves
        // "Hold = " followed directly by the comma.
        builder.Append(this.Hold);
        builder.Append(", LoopUnlessLowEnergy = ");
        builder.Append(this.LoopUnlessLowEnergy);
        builder.Append(", InstallDrainedFall = ");
        builder.Append(this.InstallDrainedFall);
        builder.Append(", TurnTransition = ");
        builder.Append(this.TurnTransition);
        builder.Append(", ItemAirborneTransition = ");
        builder.Append(this.ItemAirborneTransition);
        builder.Append(", WallJumpSelect = ");
        builder.Append(this.WallJumpSelect);
        builder.Append(", VerticalSpeedTransition = ");
        builder.Append(this.VerticalSpeedTransition);
        builder.Append(", ItemTransition = ");
        builder.Append(this.ItemTransition);
        builder.Append(", Transition = ");
        builder.Append(this.Transition);
        builder.Append(", Repeat = ");
        builder.Append(this.Repeat);
        builder.Append(", Restart = ");
        builder.Append(this.Restart);
        // Always true because the record has members to print, which is what makes ToString add
        // the trailing space.
        return true;
    }

    /// <summary>
    /// Starts from the hash of EqualityContract and then, for each delegate in declaration order,
    /// multiplies the running value by -1521134295 and adds that member's hash. Overflow wraps
    /// silently in the default unchecked context. EqualityComparer&lt;T&gt;.Default gives 0 for a
    /// null delegate. With a contract hash of h, the first step yields h * -1521134295 +
    /// hash(Hold), and ten more steps fold in the remaining members.
    /// </summary>
    public override int GetHashCode()
    {
        // Delegates that compare equal hash alike, so two records built from the same delegate
        // instances share a hash code, matching Equals below.
        return ((((((((((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationHold, TContext, TResult>>.Default.GetHashCode(this.Hold)) * -1521134295 + EqualityComparer<System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationLoopUnlessLowEnergy, TContext, TResult>>.Default.GetHashCode(this.LoopUnlessLowEnergy)) * -1521134295 + EqualityComparer<System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationInstallDrainedFall, TContext, TResult>>.Default.GetHashCode(this.InstallDrainedFall)) * -1521134295 + EqualityComparer<System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationTurnTransition, TContext, TResult>>.Default.GetHashCode(this.TurnTransition)) * -1521134295 + EqualityComparer<System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationItemAirborneTransition, TContext, TResult>>.Default.GetHashCode(this.ItemAirborneTransition)) * -1521134295 + EqualityComparer<System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationWallJumpSelect, TContext, TResult>>.Default.GetHashCode(this.WallJumpSelect)) * -1521134295 + EqualityComparer<System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationVerticalSpeedTransition, TContext, TResult>>.Default.GetHashCode(this.VerticalSpeedTransition)) * -1521134295 + EqualityComparer<System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationItemTransition, TContext, TResult>>.Default.GetHashCode(this.ItemTransition)) * -1521134295 + EqualityComparer<System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationTransition, TContext, TResult>>.Default.GetHashCode(this.Transition)) * -1521134295 + EqualityComparer<System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationRepeat, TContext, TResult>>.Default.GetHashCode(this.Repeat)) * -1521134295 + EqualityComparer<System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationRestart, TContext, TResult>>.Default.GetHashCode(this.Restart);
    }

    /// <summary>
    /// A reference-equal argument returns true at once. A null argument returns false. Otherwise
    /// the runtime types must match through EqualityContract, and then all eleven delegates are
    /// compared in order, stopping at the first mismatch. Delegate equality compares the target
    /// object and the method, so two separately written lambdas with identical bodies are different
    /// methods and make the records unequal.
    /// </summary>
    public bool Equals(SamusAnimationCueCases<TContext, TResult>? other)
    {
        // The (object) casts compare references directly. Without them, the record's own equality
        // operators would be invoked and would recurse back into this Equals.
        return (object)this == other || (object)other != null && this.EqualityContract == other.EqualityContract && EqualityComparer<System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationHold, TContext, TResult>>.Default.Equals(this.Hold, other.Hold) && EqualityComparer<System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationLoopUnlessLowEnergy, TContext, TResult>>.Default.Equals(this.LoopUnlessLowEnergy, other.LoopUnlessLowEnergy) && EqualityComparer<System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationInstallDrainedFall, TContext, TResult>>.Default.Equals(this.InstallDrainedFall, other.InstallDrainedFall) && EqualityComparer<System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationTurnTransition, TContext, TResult>>.Default.Equals(this.TurnTransition, other.TurnTransition) && EqualityComparer<System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationItemAirborneTransition, TContext, TResult>>.Default.Equals(this.ItemAirborneTransition, other.ItemAirborneTransition) && EqualityComparer<System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationWallJumpSelect, TContext, TResult>>.Default.Equals(this.WallJumpSelect, other.WallJumpSelect) && EqualityComparer<System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationVerticalSpeedTransition, TContext, TResult>>.Default.Equals(this.VerticalSpeedTransition, other.VerticalSpeedTransition) && EqualityComparer<System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationItemTransition, TContext, TResult>>.Default.Equals(this.ItemTransition, other.ItemTransition) && EqualityComparer<System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationTransition, TContext, TResult>>.Default.Equals(this.Transition, other.Transition) && EqualityComparer<System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationRepeat, TContext, TResult>>.Default.Equals(this.Repeat, other.Repeat) && EqualityComparer<System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationRestart, TContext, TResult>>.Default.Equals(this.Restart, other.Restart);
    }

    /// <summary>
    /// Copy constructor behind with-expressions. It copies the eleven delegate references, so the
    /// copy and the original share the same handler instances until a with-expression replaces one
    /// of them.
    /// </summary>
    private SamusAnimationCueCases(SamusAnimationCueCases<TContext, TResult> original)
    {
        // Every positional member is copied. A member added to the record without a line here
        // would keep its default value in copies.
        this.Hold = original.Hold;
        this.LoopUnlessLowEnergy = original.LoopUnlessLowEnergy;
        this.InstallDrainedFall = original.InstallDrainedFall;
        this.TurnTransition = original.TurnTransition;
        this.ItemAirborneTransition = original.ItemAirborneTransition;
        this.WallJumpSelect = original.WallJumpSelect;
        this.VerticalSpeedTransition = original.VerticalSpeedTransition;
        this.ItemTransition = original.ItemTransition;
        this.Transition = original.Transition;
        this.Repeat = original.Repeat;
        this.Restart = original.Restart;
    }

    /// <summary>
    /// Returns the eleven delegates as out parameters in primary-constructor order. This enables
    /// positional patterns and var (hold, loop, drained, turn, itemAir, wall, vertical, item,
    /// transition, repeat, restart) = cases. The positions must line up exactly with that order.
    /// </summary>
    public void Deconstruct(out System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationHold, TContext, TResult> Hold, out System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationLoopUnlessLowEnergy, TContext, TResult> LoopUnlessLowEnergy, out System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationInstallDrainedFall, TContext, TResult> InstallDrainedFall, out System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationTurnTransition, TContext, TResult> TurnTransition, out System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationItemAirborneTransition, TContext, TResult> ItemAirborneTransition, out System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationWallJumpSelect, TContext, TResult> WallJumpSelect, out System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationVerticalSpeedTransition, TContext, TResult> VerticalSpeedTransition, out System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationItemTransition, TContext, TResult> ItemTransition, out System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationTransition, TContext, TResult> Transition, out System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationRepeat, TContext, TResult> Repeat, out System.Func<SuperMetroid.Core.Samus.Poses.SamusAnimationRestart, TContext, TResult> Restart)
    {
        // Each out parameter shadows the property of the same name, so this. is needed on the
        // right-hand side to read the stored member rather than the parameter.
        Hold = this.Hold;
        LoopUnlessLowEnergy = this.LoopUnlessLowEnergy;
        InstallDrainedFall = this.InstallDrainedFall;
        TurnTransition = this.TurnTransition;
        ItemAirborneTransition = this.ItemAirborneTransition;
        WallJumpSelect = this.WallJumpSelect;
        VerticalSpeedTransition = this.VerticalSpeedTransition;
        ItemTransition = this.ItemTransition;
        Transition = this.Transition;
        Repeat = this.Repeat;
        Restart = this.Restart;
    }
}
