/*
 * Records what a body frame that stays in one spot draws: the bank's layer and, optionally, the
 * room position the bank named. As a readonly record struct it is passed by value. Its state-graph
 * members register the struct along with Position16 over room pixels, write the layer and
 * placement under argument names and then field names, and visit only the layer.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.BossBodies;

/// <summary>
/// What a frame that sits in one spot draws: the bank's layer, and, when the bank named one, the
/// spot it names.
/// </summary>
/// <param name="Layer">The bank's layer, which decides the far layer's parallax.</param>
/// <param name="Placement">
/// The body's spot in its room, or null where the reference gave the frame none and the image
/// stays where it draws.
/// </param>
internal readonly partial record struct BossBodyShowing(
    BossBodyLayer Layer,
    Position16<RoomPixels>? Placement) : IStateGraphNode
{
#pragma warning disable SA1600, SA1623, SA1611, SA1615
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>
    /// When Begin answers false the method returns without registering anything.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(BossBodyShowing)))
        {
            return;
        }

        // The read callback builds a new value from the reader with a default restore argument.
        __registry.Node<BossBodyShowing>(
            new StateGraphName("SuperMetroid.Core.Enemies.BossBodies.BossBodyShowing"),
            static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_BossBodies_BossBodyShowing(__writer),
            static (__reader) => new BossBodyShowing(__reader, default!),
            static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_BossBodies_BossBodyShowing(__visitor));
        // Position16 over room pixels registers itself here too, since Placement carries that type
        // whenever it is set.
        Position16<RoomPixels>.__StateRegister(__registry);
    }

    /// <summary>
    /// Writes Layer then Placement under the parenthesised argument names, then the same two again
    /// under the plain field names; each pair opens with its own count of 2.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_BossBodies_BossBodyShowing(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_BossBodies_BossBodyShowing_0);
        __writer.Write(Layer);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_BossBodies_BossBodyShowing_1);
        // A null Placement, where the image stays where it draws, is handed to Write as it is, in
        // both pairs.
        __writer.Write(Placement);
        __StateWriteOwn_SuperMetroid_Core_Enemies_BossBodies_BossBodyShowing(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_BossBodies_BossBodyShowing(IStateGraphWriter __writer)
    {
        // Same two values and order as the argument pair above, now labelled by field name.
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodyShowing_0);
        __writer.Write(Layer);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodyShowing_1);
        __writer.Write(Placement);
    }

    /// <summary>
    /// Only Layer is visited; Placement, a nullable position written by value, is not handed on as
    /// a child.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_BossBodies_BossBodyShowing(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodyShowing_0, Layer);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_BossBodies_BossBodyShowing(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_BossBodies_BossBodyShowing(__visitor);
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodyShowing_0 = new StateGraphField("SuperMetroid.Core.Enemies.BossBodies.BossBodyShowing", "Layer");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodyShowing_1 = new StateGraphField("SuperMetroid.Core.Enemies.BossBodies.BossBodyShowing", "Placement");

    /// <summary>
    /// Argument names wrap the member name in parentheses, keeping them apart from the plain field
    /// names above that label the same two values.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_BossBodies_BossBodyShowing_0 = new StateGraphField("SuperMetroid.Core.Enemies.BossBodies.BossBodyShowing", "(Layer)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_BossBodies_BossBodyShowing_1 = new StateGraphField("SuperMetroid.Core.Enemies.BossBodies.BossBodyShowing", "(Placement)");
#pragma warning restore SA1600, SA1623, SA1611, SA1615
}
