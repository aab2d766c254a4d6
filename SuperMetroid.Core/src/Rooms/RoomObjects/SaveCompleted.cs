/*
 * Station activation event for a finished save. It reports GameplayMessageId.SaveCompleted and,
 * when opened, passes its SaveStationActivation to the messages sink. For serialization it writes
 * Save as the constructor argument, then as its own field, then the base StationActivationEvent's
 * fields. Visiting runs the other way round, base first and then Save.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal sealed partial record SaveCompleted(SaveStationActivation Save) : StationActivationEvent, IStateGraphNode
{
    /// <summary>
    /// Fixed id for this event, whatever Save holds.
    /// </summary>
    public override GameplayMessageId Message => GameplayMessageId.SaveCompleted;

    internal override void Open(IStationActivationMessages messages)
    {
        // The messages argument is checked for null before ShowSaveCompleted receives Save.
        Ensure.NotNull(messages).ShowSaveCompleted(Save);
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_SaveCompleted(IStateGraphWriter __writer)
    {
        // Order: Save as the argument field, Save as the own field, then every field of the
        // StationActivationEvent base.
        __writer.Fields(1);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_SaveCompleted_0);
        __writer.WriteValue(Save);
        __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_SaveCompleted(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Rooms_RoomObjects_StationActivationEvent(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_SaveCompleted(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SaveCompleted_0);
        __writer.WriteValue(Save);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_SaveCompleted(IStateGraphVisitor __visitor)
    {
        // Save is visited as a child node under the own-field descriptor.
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SaveCompleted_0, Save);
    }

    private void __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_SaveCompleted(IStateGraphVisitor __visitor)
    {
        // Base children are visited before Save, the reverse of the write order, where own fields
        // come before base fields.
        __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_StationActivationEvent(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_SaveCompleted(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SuperMetroid.Core.Rooms.RoomObjects.SaveCompleted))) return;
        __registry.Node<SuperMetroid.Core.Rooms.RoomObjects.SaveCompleted>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SaveCompleted"), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_SaveCompleted(__writer);
        }, __reader => new SuperMetroid.Core.Rooms.RoomObjects.SaveCompleted(__reader, default), (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_SaveCompleted(__visitor);
        });
    }

    /// <summary>
    /// Own-field and argument descriptors for Save; the parentheses in the second name keep the two
    /// apart.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_SaveCompleted_0 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.SaveCompleted", "Save");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_SaveCompleted_0 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.SaveCompleted", "(Save)");
}
