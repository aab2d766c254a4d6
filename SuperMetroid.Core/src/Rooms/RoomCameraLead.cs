/*
 * Defines a camera lead as a pair of integer offsets, one for falling and one for rising, with
 * named presets, and describes the type to a state graph registry so values can be written,
 * rebuilt and visited. Registration hands the registry a writer, a reader factory, a visitor and a
 * field descriptor. The writer emits the constructor arguments first and then the stored fields.
 */
namespace SuperMetroid.Core.Rooms;

public readonly partial record struct RoomCameraLead(int FallingOffset, int RisingOffset) : IStateGraphNode
{
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomCameraLead_0 = new("SuperMetroid.Core.Rooms.RoomCameraLead", "FallingOffset");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomCameraLead_1 = new("SuperMetroid.Core.Rooms.RoomCameraLead", "RisingOffset");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomCameraLead_0 = new("SuperMetroid.Core.Rooms.RoomCameraLead", "(FallingOffset)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomCameraLead_1 = new("SuperMetroid.Core.Rooms.RoomCameraLead", "(RisingOffset)");

    /// <summary>
    /// Emits two fields tagged as constructor arguments, "(FallingOffset)" and "(RisingOffset)",
    /// then appends the own-field block. Each offset therefore appears twice, in the order the
    /// descriptor string in __StateRegister lists them.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomCameraLead(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomCameraLead_0);
        __writer.WriteScalar<int>(FallingOffset);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomCameraLead_1);
        __writer.WriteScalar<int>(RisingOffset);
        __StateWriteOwn_SuperMetroid_Core_Rooms_RoomCameraLead(__writer);
    }

    /// <summary>
    /// Writes the stored properties under their plain names, each declared as a single block of two
    /// fields.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomCameraLead(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomCameraLead_0);
        __writer.WriteScalar<int>(FallingOffset);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomCameraLead_1);
        __writer.WriteScalar<int>(RisingOffset);
    }

    /// <summary>
    /// Left empty because both members are int scalars with no child nodes to walk.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomCameraLead(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Rooms_RoomCameraLead(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Rooms_RoomCameraLead(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing further is described for this type.
        if (!__registry.Begin(typeof(RoomCameraLead))) return;
        // Supplies the name, the write delegate, a factory that builds a value from a reader, the
        // visit delegate, and a descriptor of four int fields matching the writer's order.
        __registry.Node<RoomCameraLead>(
            new StateGraphName("SuperMetroid.Core.Rooms.RoomCameraLead", System.Array.Empty<System.Type>()),
            (IStateGraphWriter __writer, RoomCameraLead __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomCameraLead(__writer),
            (IStateGraphReader __reader) => new RoomCameraLead(__reader, default(StateGraphRestore)),
            (RoomCameraLead __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_RoomCameraLead(__visitor),
            "SuperMetroid.Core.Rooms.RoomCameraLead{(FallingOffset):int;(RisingOffset):int;FallingOffset:int;RisingOffset:int;}");
    }
}

public static partial class RoomCameraLeads
{
    /// <summary>
    /// Standard uses 112 falling and 160 rising. ShallowerFall and ShallowestFall raise only
    /// FallingOffset, to 144 and 160, keeping RisingOffset at 160.
    /// </summary>
    public static RoomCameraLead Standard { get; } = new(FallingOffset: 112, RisingOffset: 160);

    public static RoomCameraLead ShallowerFall { get; } = new(FallingOffset: 144, RisingOffset: 160);

    public static RoomCameraLead ShallowestFall { get; } = new(FallingOffset: 160, RisingOffset: 160);

    /// <summary>
    /// None sets both offsets to zero.
    /// </summary>
    public static RoomCameraLead None { get; } = new(FallingOffset: 0, RisingOffset: 0);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(RoomCameraLeads))) return;
        // Only a name is registered, since the static class holds no written fields.
        __registry.Name(typeof(RoomCameraLeads), new StateGraphName("SuperMetroid.Core.Rooms.RoomCameraLeads", System.Array.Empty<System.Type>()));
    }
}
