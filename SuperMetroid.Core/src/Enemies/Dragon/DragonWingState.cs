/*
 * Holds the state of a dragon wing part, adding no fields of its own to DragonPartState, and takes
 * part in state-graph saving. Writing and reading each handle the base state first and then an
 * empty field block, and visiting reaches only the base's children. __StateRegister adds this
 * type's delegates and then registers DragonPartState.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Enemies.Dragon;

/// <summary>
///     One of the two vertical bars on a dragon head
/// </summary>
public sealed partial class DragonWingState : DragonPartState, IStateGraphNode {
    /// <summary>
    /// Base state comes first, matching the reading constructor, which calls the base before its
    /// own Fields(0).
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Dragon_DragonWingState(IStateGraphWriter __writer) {
        __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Dragon_DragonPartState(__writer);
        __StateWriteOwn_SuperMetroid_Core_Enemies_Dragon_DragonWingState(__writer);
    }

    /// <summary>
    /// The count is written even when it is zero, so the reader's matching Fields(0)
    /// has a header to check. Adding a field means raising both counts together.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Dragon_DragonWingState(IStateGraphWriter __writer) {
        __writer.Fields(0);
    }

    /// <summary>
    /// Empty because there are no own fields to report as children.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Dragon_DragonWingState(IStateGraphVisitor __visitor) {
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Dragon_DragonWingState(IStateGraphVisitor __visitor) {
        __StateVisit_SuperMetroid_Core_Enemies_Dragon_DragonPartState(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Dragon_DragonWingState(__visitor);
    }

    /// <summary>
    /// Adds nothing to the base constructor.
    /// </summary>
    public DragonWingState() {
    }

    [SetsRequiredMembers]
    private DragonWingState(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore) {
        // Records the new instance with the reader after the base state has been read, then checks
        // the empty field block.
        __reader.Created(this);
        __reader.Fields(0);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) {
        __StateRegister(__registry);
    }

    /// <summary>
    /// Returns early when Begin is false, so in that case DragonPartState is not registered through
    /// this call either.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry) {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Dragon.DragonWingState))) {
            return;
        }

        __registry.Node(
            new StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonWingState", global::System.Array.Empty<global::System.Type>()),
            new global::System.Action<IStateGraphWriter, global::SuperMetroid.Core.Enemies.Dragon.DragonWingState>(static (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Enemies.Dragon.DragonWingState __value) => {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Dragon_DragonWingState(__writer);
            }),
            new global::System.Func<IStateGraphReader, global::SuperMetroid.Core.Enemies.Dragon.DragonWingState>(static (global::SuperMetroid.Core.IStateGraphReader __reader) => new DragonWingState(__reader, default)),
            new global::System.Action<global::SuperMetroid.Core.Enemies.Dragon.DragonWingState, IStateGraphVisitor>(static (global::SuperMetroid.Core.Enemies.Dragon.DragonWingState __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Dragon_DragonWingState(__visitor)
        ),
            null
        )
                ;
        // The base type is registered after this one so its part of the saved state can also be
        // written and read.
        DragonPartState.__StateRegister(__registry);
    }
}
