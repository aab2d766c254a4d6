/*
 * Gives a named room enemy population with no placements. The constructor hands the base an empty
 * placement array and keeps nothing of its own. Its state-graph members save the name as the
 * single constructor argument, let the base write and visit the held fields, and rebuild an
 * instance from a reader on restore.
 */
namespace SuperMetroid.Core.Enemies;

/// <summary>
/// A room whose source template tree contains no enemy actors in the playable surface the port models.
/// </summary>
public sealed partial class EmptyRoomEnemyPopulationDefinition : RoomEnemyPopulationDefinition, IStateGraphNode
{
    /// <summary>
    /// Array.Empty gives a zero-length array, so the base starts with no placements.
    /// </summary>
    public EmptyRoomEnemyPopulationDefinition(string name)
        : base(name, Array.Empty<RoomEnemyPlacement>())
    {
    }

    /// <summary>
    /// The name comes from the base's first argument accessor and is written under this class's own
    /// "(name)" label. The own block follows with zero fields, and the base's full field block
    /// comes last.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_EmptyRoomEnemyPopulationDefinition(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_EmptyRoomEnemyPopulationDefinition_0);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_RoomEnemyPopulationDefinition_0());
        __StateWriteOwn_SuperMetroid_Core_Enemies_EmptyRoomEnemyPopulationDefinition(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_RoomEnemyPopulationDefinition(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_EmptyRoomEnemyPopulationDefinition(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_EmptyRoomEnemyPopulationDefinition(IStateGraphVisitor __visitor)
    {
    }

    /// <summary>
    /// The base visits first; this class adds no children.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Enemies_EmptyRoomEnemyPopulationDefinition(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_RoomEnemyPopulationDefinition(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_EmptyRoomEnemyPopulationDefinition(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>
    /// Registers a writer, a factory that builds the instance from the reader, and a visitor. A
    /// false result from Begin ends the call before any of them is registered.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EmptyRoomEnemyPopulationDefinition)))
        {
            return;
        }
        __registry.Node(new StateGraphName("SuperMetroid.Core.Enemies.EmptyRoomEnemyPopulationDefinition"),
            static (IStateGraphWriter __writer, EmptyRoomEnemyPopulationDefinition __value) => {
        __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_EmptyRoomEnemyPopulationDefinition(__writer); },
            static (IStateGraphReader __reader) => {
        return new EmptyRoomEnemyPopulationDefinition(__reader, default); },
            static (EmptyRoomEnemyPopulationDefinition __value, IStateGraphVisitor __visitor) => {
        __value.__StateVisit_SuperMetroid_Core_Enemies_EmptyRoomEnemyPopulationDefinition(__visitor); });
    }

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_EmptyRoomEnemyPopulationDefinition_0 =
        new StateGraphField("SuperMetroid.Core.Enemies.EmptyRoomEnemyPopulationDefinition", "(name)");
}
