/*
 * Defines the overlay variant that carries no data, and makes it saveable and restorable through
 * the state graph. __StateRegister registers a name, a writer that writes the base record's fields
 * before this type's empty field list, a factory that rebuilds it through the private reader
 * constructor, and a visitor that walks the base first. Map hands the mapping its Nothing case.
 */
using System.Diagnostics.CodeAnalysis;

using SuperMetroid.Core;

namespace SuperMetroid.Core.Fx;

/// <summary>
/// A room with no effect contributes nothing to the overlay.
/// </summary>
public sealed partial record NoRoomEffectOverlay : RoomEffectOverlay, IStateGraphNode
{
    protected override Type EqualityContract => typeof(NoRoomEffectOverlay);

    internal NoRoomEffectOverlay()
    {
    }

    [SetsRequiredMembers]
    private NoRoomEffectOverlay(IStateGraphReader __reader, StateGraphRestore __restore)
        : base(__reader, __restore)
    {
        // The new instance is handed to the reader before any field is read. Fields(0) has to
        // match the Fields(0) that the own-write method writes.
        __reader.Created(this);
        __reader.Fields(0);
    }

    public override TResult Map<TResult>(IRoomEffectOverlayMapping<TResult> mapping)
    {
        // Ensure.NotNull checks mapping, and the Nothing case alone supplies the result because
        // this variant has nothing to pass.
        return Ensure.NotNull(mapping, nameof(mapping)).Nothing();
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Fx_NoRoomEffectOverlay(IStateGraphWriter __writer)
    {
        // Base fields are written first so that the order matches the reader constructor, whose
        // base(...) call reads them before its own Fields(0).
        __StateWriteRestoreOrder_SuperMetroid_Core_Fx_RoomEffectOverlay(__writer);
        __StateWriteOwn_SuperMetroid_Core_Fx_NoRoomEffectOverlay(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Fx_NoRoomEffectOverlay(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Fx_NoRoomEffectOverlay(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Fx_NoRoomEffectOverlay(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Fx_RoomEffectOverlay(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Fx_NoRoomEffectOverlay(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing is registered for this type.
        if (!__registry.Begin(typeof(NoRoomEffectOverlay)))
        {
            return;
        }

        __registry.Node<NoRoomEffectOverlay>(
            new StateGraphName("SuperMetroid.Core.Fx.NoRoomEffectOverlay", System.Array.Empty<Type>()),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Fx_NoRoomEffectOverlay(__writer),
            __reader => new NoRoomEffectOverlay(__reader, default(StateGraphRestore)),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Fx_NoRoomEffectOverlay(__visitor),
            null);
    }
}
