/*
 * Describes the blend variant for an image drawn over the room, which holds nothing beyond its
 * base record, and wires it into the state graph. Saving writes the base record's fields and then
 * an empty field list. Restoring reads them in the same order through the private reader
 * constructor. Visiting walks only the base, since this type has no children.
 */
using System.Diagnostics.CodeAnalysis;

using SuperMetroid.Core;

namespace SuperMetroid.Core.Fx;

/// <summary>
/// How the background image is combined with the room's own map when the
/// image is drawn over the room.
/// </summary>
public sealed partial record OverlayOverRoomBlend : RoomEffectBlend, IStateGraphNode
{
    protected override Type EqualityContract => typeof(OverlayOverRoomBlend);

    public OverlayOverRoomBlend()
    {
    }

    [SetsRequiredMembers]
    private OverlayOverRoomBlend(IStateGraphReader __reader, StateGraphRestore __restore)
        : base(__reader, __restore)
    {
        // Fields(0) has to match the count that the own-write method writes.
        __reader.Created(this);
        __reader.Fields(0);
    }

    /// <summary>
    /// Copy constructor for with-expressions, with no fields of its own to copy.
    /// </summary>
    [SetsRequiredMembers]
    private OverlayOverRoomBlend(OverlayOverRoomBlend original)
        : base(original)
    {
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Fx_OverlayOverRoomBlend(IStateGraphWriter __writer)
    {
        __StateWriteRestoreOrder_SuperMetroid_Core_Fx_RoomEffectBlend(__writer);
        __StateWriteOwn_SuperMetroid_Core_Fx_OverlayOverRoomBlend(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Fx_OverlayOverRoomBlend(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    /// <summary>
    /// Left empty because this type has no child nodes to report.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Fx_OverlayOverRoomBlend(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Fx_OverlayOverRoomBlend(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Fx_RoomEffectBlend(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Fx_OverlayOverRoomBlend(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, the method stops without registering the node.
        if (!__registry.Begin(typeof(OverlayOverRoomBlend)))
        {
            return;
        }

        __registry.Node<OverlayOverRoomBlend>(
            new StateGraphName("SuperMetroid.Core.Fx.OverlayOverRoomBlend", System.Array.Empty<Type>()),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Fx_OverlayOverRoomBlend(__writer),
            __reader => new OverlayOverRoomBlend(__reader, default(StateGraphRestore)),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Fx_OverlayOverRoomBlend(__visitor),
            null);
    }
}
