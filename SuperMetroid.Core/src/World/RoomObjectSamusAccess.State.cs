/*
 * Hooks RoomObjectSamusAccess into the state graph by registering a write callback, a read factory
 * and a visit callback under one graph name. Writing goes through the restore-order method. It
 * first records the player as the constructor argument and then writes the type's own field, so
 * the same player appears twice. Visiting walks only the own field, so the argument entry is seen
 * by writers but not by visitors. Any read path has to take the entries in the order written here.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.World;

internal sealed partial class RoomObjectSamusAccess : IRoomSamusAccess, IStateGraphNode
{
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomObjectSamusAccess_0 = new StateGraphField("SuperMetroid.Core.World.RoomObjectSamusAccess", "_player");
    /// <summary>
    /// Key for the constructor-argument entry. The bracketed name keeps it apart from the own-field
    /// key, even though both carry the same player.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_World_RoomObjectSamusAccess_0 = new StateGraphField("SuperMetroid.Core.World.RoomObjectSamusAccess", "(player)");

    private void __StateWriteRestoreOrder_SuperMetroid_Core_World_RoomObjectSamusAccess(IStateGraphWriter __writer)
    {
        // Counts only the argument block. The own-field block written next opens with its own
        // count of one.
        __writer.Fields(1);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_World_RoomObjectSamusAccess_0);
        __writer.Write(_player);
        // The own fields follow the argument entry, so a reader sees the player as an argument
        // before it sees it as a field.
        __StateWriteOwn_SuperMetroid_Core_World_RoomObjectSamusAccess(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_World_RoomObjectSamusAccess(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_World_RoomObjectSamusAccess_0);
        __writer.Write(_player);
    }

    private void __StateVisitOwn_SuperMetroid_Core_World_RoomObjectSamusAccess(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomObjectSamusAccess_0, _player);
    }

    private void __StateVisit_SuperMetroid_Core_World_RoomObjectSamusAccess(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_World_RoomObjectSamusAccess(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, the call ends without adding a node for this type.
        if (!__registry.Begin(typeof(RoomObjectSamusAccess)))
        {
            return;
        }

        __registry.Node(
            new StateGraphName("SuperMetroid.Core.World.RoomObjectSamusAccess"),
            static (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_World_RoomObjectSamusAccess(__writer);
            },
            static __reader =>
            {
                // The default restore value is passed along with the reader. No other restore
                // option is chosen here.
                return new RoomObjectSamusAccess(__reader, default);
            },
            static (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_World_RoomObjectSamusAccess(__visitor);
            },
            packedSchema: null);
    }
}
