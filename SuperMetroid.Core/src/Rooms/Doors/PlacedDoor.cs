using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// One locked door a room draws. Opening a door that persists records it once in
/// the shared game state.
/// </summary>
internal sealed partial class PlacedDoor(DoorLock placed) : IStateGraphNode
{
    internal DoorLock Placed { get; } = Ensure.NotNull(placed);

    /// <summary>
    /// Whether the opening of this door has already been recorded in the game state.
    /// </summary>
    internal bool Spent { get; set; }

    /// <summary>
    /// Whether the door persists and already stands open in the game state, unless its
    /// opening was recorded through this instance.
    /// </summary>
    internal bool IsOpenedForGood(Func<LockedDoor, bool> openedForGood) =>
        !Spent && Placed.Persists && Ensure.NotNull(openedForGood).Invoke(Placed.Door);

    /// <summary>Records the open in the game state once, for a door that persists.</summary>
    internal void RecordOpened(SharedGameState system)
    {
        Ensure.NotNull(system);
        // Recording happens at most once per instance. A door that doesn't persist is never
        // recorded, and its Spent stays false.
        if (Spent || !Placed.Persists) return;
        system.OpenDoor(Placed.Door);
        // Spent is set only after OpenDoor returns. If OpenDoor throws, a later call tries again.
        Spent = true;
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) =>
        __StateRegister(__registry);

    /// <summary>
    /// Placed is written twice: first as the constructor argument, then again among the own fields.
    /// The reader depends on this order.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_PlacedDoor(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_Doors_PlacedDoor_0);
        __writer.Write(Placed);
        __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_PlacedDoor(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_PlacedDoor(IStateGraphWriter __writer)
    {
        // The count passed to Fields must match the Field/Write pairs that follow, here Placed and
        // Spent.
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_PlacedDoor_0);
        __writer.Write(Placed);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_PlacedDoor_1);
        __writer.WriteScalar(Spent);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_PlacedDoor(IStateGraphVisitor __visitor)
    {
        // Only Placed is visited as a child. Spent is a plain scalar.
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Doors_PlacedDoor_0, Placed);
    }

    private void __StateVisit_SuperMetroid_Core_Rooms_Doors_PlacedDoor(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_PlacedDoor(__visitor);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing below runs for this type.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Rooms.Doors.PlacedDoor))) return;
        __registry.Node<global::SuperMetroid.Core.Rooms.Doors.PlacedDoor>(
            new StateGraphName(
                "SuperMetroid.Core.Rooms.Doors.PlacedDoor"),
            static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_PlacedDoor(__writer),
            static __reader => new global::SuperMetroid.Core.Rooms.Doors.PlacedDoor(__reader, default),
            static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_PlacedDoor(__visitor),
            null);
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_PlacedDoor_0 = new StateGraphField("SuperMetroid.Core.Rooms.Doors.PlacedDoor", "Placed");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_PlacedDoor_1 = new StateGraphField("SuperMetroid.Core.Rooms.Doors.PlacedDoor", "Spent");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_Doors_PlacedDoor_0 = new StateGraphField("SuperMetroid.Core.Rooms.Doors.PlacedDoor", "(placed)");
}
