/*
 * Carries the result of picking up a collectible, a gameplay message paired with its consequence,
 * as an immutable value that the state graph can save, restore and walk. Registration gives the
 * registry a writer, a factory that rebuilds the struct from a reader, and a visitor. The writer
 * emits both fields twice: first under the parenthesized argument names, then under the plain
 * field names.
 */
using System;

namespace SuperMetroid.Core.Rooms.RoomObjects;

public readonly partial record struct CollectiblePickupEvent(
    GameplayMessageId Message,
    CollectiblePickupConsequence Consequence) : IStateGraphNode
{
    /// <summary>
    /// The plain keys label the struct's own state. The parenthesized keys on the next two lines
    /// label the same two values when they are written as constructor arguments.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_CollectiblePickupEvent_0 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.CollectiblePickupEvent", "Message");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_CollectiblePickupEvent_1 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.CollectiblePickupEvent", "Consequence");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_CollectiblePickupEvent_0 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.CollectiblePickupEvent", "(Message)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_CollectiblePickupEvent_1 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.CollectiblePickupEvent", "(Consequence)");

    /// <summary>
    /// Restore order puts the argument block ahead of the own-field block, so Message and
    /// Consequence each appear twice in the output.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_CollectiblePickupEvent(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_CollectiblePickupEvent_0);
        // Message goes through WriteEnum, while Consequence goes through the general Write path.
        __writer.WriteEnum<GameplayMessageId>(this.Message);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_CollectiblePickupEvent_1);
        __writer.Write(this.Consequence);
        this.__StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_CollectiblePickupEvent(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_CollectiblePickupEvent(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_CollectiblePickupEvent_0);
        __writer.WriteEnum<GameplayMessageId>(this.Message);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_CollectiblePickupEvent_1);
        __writer.Write(this.Consequence);
    }

    /// <summary>
    /// Only Consequence is reported as a child node, because Message is written as an enum value.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_CollectiblePickupEvent(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomObjects_CollectiblePickupEvent_1, this.Consequence);
    }

    private void __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_CollectiblePickupEvent(IStateGraphVisitor __visitor)
    {
        this.__StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_CollectiblePickupEvent(__visitor);
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false the method returns at once, so nothing below is registered
        // again for this type.
        if (!__registry.Begin(typeof(CollectiblePickupEvent)))
        {
            return;
        }

        // The node gets its name, the restore-order writer, a factory that calls the (reader,
        // StateGraphRestore) constructor overload, the visitor, and a descriptor string naming the
        // argument and own fields with their types.
        __registry.Node<CollectiblePickupEvent>(
            new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.CollectiblePickupEvent"),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_CollectiblePickupEvent(__writer),
            __reader => new CollectiblePickupEvent(__reader, default(StateGraphRestore)),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_CollectiblePickupEvent(__visitor),
            "SuperMetroid.Core.Rooms.RoomObjects.CollectiblePickupEvent{(Message):SuperMetroid.Core.Rooms.GameplayMessageId;(Consequence):&SuperMetroid.Core.Rooms.RoomObjects.CollectiblePickupConsequence;Message:SuperMetroid.Core.Rooms.GameplayMessageId;Consequence:&SuperMetroid.Core.Rooms.RoomObjects.CollectiblePickupConsequence;}");
        // GameplayMessageId is registered here because the writer emits Message through WriteEnum.
        __registry.Enum<GameplayMessageId>(new StateGraphName("SuperMetroid.Core.Rooms.GameplayMessageId"), false);
    }
}
