/*
 * Pairs a powamp's room place with its balloon state and connects the pair to the state-graph
 * system. Registration hands the registry a writer, a reader that rebuilds the struct through its
 * constructor, a visitor and a shape string. Writing emits both values under the parenthesised
 * argument names and then again under the plain field names. Visiting reports Place and State as
 * the node's two children.
 */
namespace SuperMetroid.Core.Enemies.Powamp;

/// <summary>
/// One powamp balloon: where in the room the powamp it belongs to sits, and how inflated the
/// balloon is.
/// </summary>
internal readonly partial record struct PowampBalloon(RoomEnemyPlace Place, PowampBalloonState State) : IStateGraphNode
{
    /// <summary>
    /// The plain names label the values in the own-field section. The parenthesised names below
    /// label the same values in the argument section that the restore-order write puts first.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Powamp_PowampBalloon_0 = new StateGraphField("SuperMetroid.Core.Enemies.Powamp.PowampBalloon", "Place");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Powamp_PowampBalloon_1 = new StateGraphField("SuperMetroid.Core.Enemies.Powamp.PowampBalloon", "State");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Powamp_PowampBalloon_0 = new StateGraphField("SuperMetroid.Core.Enemies.Powamp.PowampBalloon", "(Place)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Powamp_PowampBalloon_1 = new StateGraphField("SuperMetroid.Core.Enemies.Powamp.PowampBalloon", "(State)");

    /// <summary>
    /// Announces two fields, writes Place and State under the argument names, then calls the
    /// own-field writer, which announces two more. Each value is written twice, in the order the
    /// shape string at registration lists.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Powamp_PowampBalloon(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Powamp_PowampBalloon_0);
        __writer.Write(Place);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Powamp_PowampBalloon_1);
        __writer.Write(State);
        __StateWriteOwn_SuperMetroid_Core_Enemies_Powamp_PowampBalloon(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Powamp_PowampBalloon(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Powamp_PowampBalloon_0);
        __writer.Write(Place);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Powamp_PowampBalloon_1);
        __writer.Write(State);
    }

    /// <summary>
    /// Children are reported under the plain field names only; the argument names play no part in
    /// visiting.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Powamp_PowampBalloon(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Powamp_PowampBalloon_0, Place);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Powamp_PowampBalloon_1, State);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Powamp_PowampBalloon(IStateGraphVisitor __visitor) =>
        __StateVisitOwn_SuperMetroid_Core_Enemies_Powamp_PowampBalloon(__visitor);

    /// <summary>
    /// The instance-side entry point. It forwards to the static registration so a registry can
    /// describe this type starting from a value.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, the node is not described again.
        if (!__registry.Begin(typeof(PowampBalloon))) return;
        // The reader lambda rebuilds the value through the constructor that takes the reader and
        // default(StateGraphRestore). The shape string's entries follow the same order as the
        // restore-order write.
        __registry.Node<PowampBalloon>(
            new StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampBalloon"),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Powamp_PowampBalloon(__writer),
            __reader => new PowampBalloon(__reader, default(StateGraphRestore)),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Powamp_PowampBalloon(__visitor),
            "SuperMetroid.Core.Enemies.Powamp.PowampBalloon{(Place):&SuperMetroid.Core.Enemies.RoomEnemyPlace;(State):&SuperMetroid.Core.Enemies.Powamp.PowampBalloonState;Place:&SuperMetroid.Core.Enemies.RoomEnemyPlace;State:&SuperMetroid.Core.Enemies.Powamp.PowampBalloonState;}");
    }
}
