/*
 * Carries one room-object spawn request for a Kraid room mutation as an enemy-pass event, and
 * describes how that record is written, rebuilt and traversed in the state graph. Registration
 * hands the graph a writer, a reader-taking constructor and a visitor. Writing emits Request first
 * as a constructor argument, then again as an own field, and then writes the base event's fields.
 */
using System;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Bosses.Kraid;

public sealed partial record KraidRoomChange(RoomObjectSpawnRequest<KraidRoomMutation> Request)
    : EnemyPassEvent, IStateGraphNode
{
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(KraidRoomChange))) return;
        // The reader lambda rebuilds the record through its reader-taking constructor. The enum
        // and spawn-request type are registered after the node, so the types reachable from
        // Request are described as well.
        __registry.Node<KraidRoomChange>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidRoomChange"), (__writer, __value) => {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_KraidRoomChange(__writer);
        }, __reader => new KraidRoomChange(__reader, default(StateGraphRestore)), (__value, __visitor) => {
            __value.__StateVisit_SuperMetroid_Core_Bosses_Kraid_KraidRoomChange(__visitor);
        }, null);
        __registry.Enum<KraidRoomMutation>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidRoomMutation"), false);
        RoomObjectSpawnRequest<KraidRoomMutation>.__StateRegister(__registry);
    }

    void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Kraid_KraidRoomChange(IStateGraphWriter __writer)
    {
        // Fields: 1
        __writer.Fields(1);
        // The parenthesised field name labels Request as the positional constructor argument, and
        // it is written ahead of the own and base fields.
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidRoomChange_0);
        __writer.WriteValue<RoomObjectSpawnRequest<KraidRoomMutation>>(Request);
        __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_KraidRoomChange(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_EnemyPassEvent(__writer);
    }
    void __StateWriteOwn_SuperMetroid_Core_Bosses_Kraid_KraidRoomChange(IStateGraphWriter __writer)
    {
        // Fields: 1
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Kraid_KraidRoomChange_0);
        __writer.WriteValue<RoomObjectSpawnRequest<KraidRoomMutation>>(Request);
    }
    /// <summary>
    /// Request is written but never visited as a child; the visitor only walks the base event.
    /// </summary>
    void __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_KraidRoomChange(IStateGraphVisitor __visitor) { }
    void __StateVisit_SuperMetroid_Core_Bosses_Kraid_KraidRoomChange(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_EnemyPassEvent(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Bosses_Kraid_KraidRoomChange(__visitor);
    }
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Kraid_KraidRoomChange_0 = new StateGraphField("SuperMetroid.Core.Bosses.Kraid.KraidRoomChange", "Request");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Kraid_KraidRoomChange_0 = new StateGraphField("SuperMetroid.Core.Bosses.Kraid.KraidRoomChange", "(Request)");
}
