/*
 * Tracks what door contacts in a room leave behind: the first door entered, kept until it is
 * forgotten or gone through, and an elevator stand marked when one is stood at. Each contact goes
 * through Meet into a static reaction table that receives this instance as its owner.
 * GoThroughEnteredDoor must be given the door that is still recorded as entered, or it throws. The
 * state graph members write, restore and visit the two state fields in a fixed order, and register
 * the type and its reaction table.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// Reacts to a room's door contacts: entering a door remembers the first door entered,
/// standing at an elevator marks the elevator stand, and brushing an elevator does nothing.
/// Each contact reports to this by name (<see cref="DoorContactReactions{TOwner}"/>).
/// </summary>
internal sealed partial class RoomDoorContacts : IStateGraphNode
{
    /// <summary>
    /// Getter-only, so after construction it is never replaced; the restore constructor reads it
    /// from saved state instead of creating it.
    /// </summary>
    internal ElevatorStandAtDoor ElevatorStand { get; } = new();
    /// <summary>
    /// Holds only the first door entered, because later entries leave it unchanged until
    /// ForgetEnteredDoor or GoThroughEnteredDoor sets it back to null.
    /// </summary>
    public DoorDefinition? EnteredDoor { get; private set; }

    /// <summary>
    /// Shared by every instance, so it holds no per-room state. Each lambda acts on the owner
    /// passed to Meet. The elevator-brush reaction deliberately changes nothing.
    /// </summary>
    private static DoorContactReactions<RoomDoorContacts> MeetReactions { get; } = new(
        EntersDoor: static (entered, owner) => owner.EnteredDoor ??= entered.Door,
        StandsAtElevator: static (_, owner) => owner.ElevatorStand.Stand(),
        BrushesElevator: static (_, _) => { });

    public RoomDoorContacts()
    {
    }

    /// <summary>
    /// Throws on a null contact; the contact itself picks which of the three reactions runs.
    /// </summary>
    internal void Meet(DoorContact contact) => Ensure.NotNull(contact).React(MeetReactions, this);

    internal void ForgetEnteredDoor() => EnteredDoor = null;

    internal void GoThroughEnteredDoor(DoorDefinition door)
    {
        Ensure.NotNull(door);
        // For example, if door A was entered, then forgotten, and door B entered before this call
        // with A, the check fails and B stays recorded.
        if (EnteredDoor != door)
            throw new InvalidOperationException(
                $"The entered door changed from {door.Name} to {EnteredDoor?.Name ?? "none"} while its destination's assets were prepared.");
        // Cleared only after the check passes, so a failing call leaves the entered door as it
        // was.
        EnteredDoor = null;
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_RoomDoorContacts(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_RoomDoorContacts(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_RoomDoorContacts(IStateGraphWriter __writer)
    {
        // Writes ElevatorStand and then EnteredDoor. The restore constructor reads them in this
        // same order, so the two must change together.
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_RoomDoorContacts_0);
        __writer.Write(ElevatorStand);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_RoomDoorContacts_1);
        __writer.Write(EnteredDoor);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_RoomDoorContacts(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Doors_RoomDoorContacts_0, ElevatorStand);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Doors_RoomDoorContacts_1, EnteredDoor);
    }

    private void __StateVisit_SuperMetroid_Core_Rooms_Doors_RoomDoorContacts(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_RoomDoorContacts(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) =>
        __StateRegister(__registry);


    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private RoomDoorContacts(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Hands the new instance to the reader before any of its fields are read.
        __reader.Created(this);
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_Doors_RoomDoorContacts_0);
        ElevatorStand = __reader.Read<global::SuperMetroid.Core.Compatibility.ElevatorStandAtDoor>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_Doors_RoomDoorContacts_1);
        EnteredDoor = __reader.Read<global::SuperMetroid.Core.Rooms.Doors.DoorDefinition>();
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing else for this type is registered.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Rooms.Doors.RoomDoorContacts))) return;
        __registry.Node<global::SuperMetroid.Core.Rooms.Doors.RoomDoorContacts>(
            new StateGraphName(
                "SuperMetroid.Core.Rooms.Doors.RoomDoorContacts"),
            static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_RoomDoorContacts(__writer),
            static __reader => new global::SuperMetroid.Core.Rooms.Doors.RoomDoorContacts(__reader, default),
            static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_RoomDoorContacts(__visitor),
            null);
        global::SuperMetroid.Core.Rooms.Doors.DoorContactReactions<RoomDoorContacts>.__StateRegister(__registry);
        global::SuperMetroid.Core.Rooms.Doors.DoorContactReactions<RoomDoorContacts>.__StateRegister(__registry);
        // Catalogs the static MeetReactions table under its name, with a getter that returns it.
        __registry.Catalog(typeof(global::SuperMetroid.Core.Rooms.Doors.RoomDoorContacts), new StateGraphName(
                "SuperMetroid.Core.Rooms.Doors.RoomDoorContacts"),
            new StateGraphCatalogMember("MeetReactions", static () => global::SuperMetroid.Core.Rooms.Doors.RoomDoorContacts.MeetReactions));
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_RoomDoorContacts_0 = new StateGraphField("SuperMetroid.Core.Rooms.Doors.RoomDoorContacts", "ElevatorStand");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_RoomDoorContacts_1 = new StateGraphField("SuperMetroid.Core.Rooms.Doors.RoomDoorContacts", "EnteredDoor");
    /// <summary>
    /// The initializer calls Mark for this type when the class's static fields are initialized.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Rooms.Doors.RoomDoorContacts));
}
