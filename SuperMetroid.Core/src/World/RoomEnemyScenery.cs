/*
 * Groups four scene records that a room's enemies consult into one immutable positional record:
 * the floor, the Ceres elevator shaft state, the Tourian statue room and room warnings. As a
 * record, two instances compare equal when all four values compare equal. Its state-graph support
 * writes the four values twice, first under parenthesised argument descriptors and then under
 * plain property descriptors, and visits them as children under the plain ones.
 */
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Areas.Ceres;

namespace SuperMetroid.Core.World;

/// <summary>
/// Situational enemy-data records of one scene projection that its enemies consult.
/// </summary>
internal sealed partial record RoomEnemyScenery
(
    RoomFloor Floor,
    CeresElevatorShaftRoomMainState ShaftTurn,
    TourianStatueRoom TourianStatueRoom,
    RoomWarnings Warnings
) : IStateGraphNode
{
    /// <summary>
    /// Explicit implementation, so Describe is reached only through IStateGraphNode; it forwards to
    /// the static registration.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // If Begin returns false, nothing is registered and the method returns; this type
        // registers no other types after its node.
        if (!__registry.Begin(typeof(RoomEnemyScenery)))
            return;
        __registry.Node(new StateGraphName("SuperMetroid.Core.World.RoomEnemyScenery"), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_World_RoomEnemyScenery(__writer);
        }, __reader => new RoomEnemyScenery(__reader, default), (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_World_RoomEnemyScenery(__visitor);
        }, null);
    }

    /// <summary>
    /// Writes the positional arguments first with a count of four under the parenthesised
    /// descriptors, then calls the own-field writer, which writes the same four values again under
    /// the plain descriptors.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_World_RoomEnemyScenery(IStateGraphWriter __writer)
    {
        __writer.Fields(4);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_World_RoomEnemyScenery_0);
        __writer.Write(Floor);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_World_RoomEnemyScenery_1);
        __writer.Write(ShaftTurn);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_World_RoomEnemyScenery_2);
        // TourianStatueRoom is both the property's name and its type's name, and this. makes the
        // write refer to the property value.
        __writer.Write(this.TourianStatueRoom);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_World_RoomEnemyScenery_3);
        __writer.Write(Warnings);
        __StateWriteOwn_SuperMetroid_Core_World_RoomEnemyScenery(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_World_RoomEnemyScenery(IStateGraphWriter __writer)
    {
        // Second block of four: the same properties in the same order, Floor, ShaftTurn,
        // TourianStatueRoom, Warnings, so a change to the record's parameter list touches both
        // blocks and the visitor.
        __writer.Fields(4);
        __writer.Field(__StateField_SuperMetroid_Core_World_RoomEnemyScenery_0);
        __writer.Write(Floor);
        __writer.Field(__StateField_SuperMetroid_Core_World_RoomEnemyScenery_1);
        __writer.Write(ShaftTurn);
        __writer.Field(__StateField_SuperMetroid_Core_World_RoomEnemyScenery_2);
        __writer.Write(this.TourianStatueRoom);
        __writer.Field(__StateField_SuperMetroid_Core_World_RoomEnemyScenery_3);
        __writer.Write(Warnings);
    }

    /// <summary>
    /// Children are reported under the plain property descriptors, in the same order as both write
    /// blocks.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_World_RoomEnemyScenery(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomEnemyScenery_0, Floor);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomEnemyScenery_1, ShaftTurn);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomEnemyScenery_2, this.TourianStatueRoom);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomEnemyScenery_3, Warnings);
    }

    private void __StateVisit_SuperMetroid_Core_World_RoomEnemyScenery(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_World_RoomEnemyScenery(__visitor);
    }

    /// <summary>
    /// Plain descriptors name the properties; the parenthesised set below names the same four as
    /// positional arguments and is used only in the first write block.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomEnemyScenery_0 = new StateGraphField("SuperMetroid.Core.World.RoomEnemyScenery", "Floor");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomEnemyScenery_1 = new StateGraphField("SuperMetroid.Core.World.RoomEnemyScenery", "ShaftTurn");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomEnemyScenery_2 = new StateGraphField("SuperMetroid.Core.World.RoomEnemyScenery", "TourianStatueRoom");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomEnemyScenery_3 = new StateGraphField("SuperMetroid.Core.World.RoomEnemyScenery", "Warnings");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_World_RoomEnemyScenery_0 = new StateGraphField("SuperMetroid.Core.World.RoomEnemyScenery", "(Floor)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_World_RoomEnemyScenery_1 = new StateGraphField("SuperMetroid.Core.World.RoomEnemyScenery", "(ShaftTurn)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_World_RoomEnemyScenery_2 = new StateGraphField("SuperMetroid.Core.World.RoomEnemyScenery", "(TourianStatueRoom)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_World_RoomEnemyScenery_3 = new StateGraphField("SuperMetroid.Core.World.RoomEnemyScenery", "(Warnings)");
}
