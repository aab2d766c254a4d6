/*
 * Defines one side of a door transition as an immutable record and hooks it into the state-graph
 * system so instances can be written, rebuilt and walked. __StateRegister registers the node once
 * per registry, supplying a writer delegate, a reader delegate that rebuilds through a constructor
 * overload taking the reader, and a visitor delegate. Writing emits the seven constructor
 * arguments under parenthesised field names, then every member under its plain name, including the
 * init-only ExchangesExploredMaps. Visiting reports only Name, DestinationRoom and Setup as
 * children.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
///     One side of a door transition, including the target room and where Samus appears after crossing.
/// </summary>
/// <param name="Name">The door name or identifier.</param>
/// <param name="DestinationRoom">The room Samus enters after using this door.</param>
/// <param name="Orientation">The direction the door opens and constrains screen projection.</param>
/// <param name="RoomObjectBlock">The optional block position of a non-scroll door object in the destination screen map.</param>
/// <param name="DestinationScreen">The destination room screen containing Samus entry.</param>
/// <param name="SamusSpeed">The Samus speed classification associated with the door transition (the axis default when left out).</param>
/// <param name="Setup">The optional setup data preconditioning Samus before entry.</param>
public sealed partial record DoorDefinition(
    string Name,
    RoomDefinition DestinationRoom,
    DoorOrientation Orientation,
    Position16<RoomBlocks>? RoomObjectBlock,
    Position16<RoomScreens> DestinationScreen,
    DoorSamusSpeed SamusSpeed = default,
    DoorSetup? Setup = null)
    : IStateGraphNode
{
    /// <summary>
    ///     Gets a value indicating whether entering this door exchanges explored room-map state.
    /// </summary>
    public bool ExchangesExploredMaps
    {
        get => field;
        init;
    }

    /// <summary>
    /// Explicit implementation that forwards to the static registration, so describing any instance
    /// registers the type as a whole.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, the node and the two Position16 registrations below are all
        // skipped, leaving it to the registry to decide whether the type has already been handled.
        if (!__registry.Begin(typeof(DoorDefinition)))
        {
            return;
        }

        // The name string and the three delegates must stay consistent: the writer's field order
        // is what the reader delegate's constructor overload consumes.
        __registry.Node<DoorDefinition>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorDefinition"),
            (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorDefinition(__writer);
            }, __reader => new DoorDefinition(__reader, default(StateGraphRestore)),
            (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorDefinition(__visitor);
            });
        // Registers the two Position16 instantiations used by RoomObjectBlock and
        // DestinationScreen, after this node's own registration.
        Position16<RoomBlocks>.__StateRegister(__registry);
        Position16<RoomScreens>.__StateRegister(__registry);
    }

    /// <summary>
    /// Plain-named descriptors _0 to _7 label each member for the full-state write; index 7 exists
    /// only here because ExchangesExploredMaps has no constructor argument.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_0 =
        new StateGraphField("SuperMetroid.Core.Rooms.Doors.DoorDefinition", "Name");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_1 =
        new StateGraphField("SuperMetroid.Core.Rooms.Doors.DoorDefinition", "DestinationRoom");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_2 =
        new StateGraphField("SuperMetroid.Core.Rooms.Doors.DoorDefinition", "Orientation");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_3 =
        new StateGraphField("SuperMetroid.Core.Rooms.Doors.DoorDefinition", "RoomObjectBlock");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_4 =
        new StateGraphField("SuperMetroid.Core.Rooms.Doors.DoorDefinition", "DestinationScreen");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_5 =
        new StateGraphField("SuperMetroid.Core.Rooms.Doors.DoorDefinition", "SamusSpeed");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_6 =
        new StateGraphField("SuperMetroid.Core.Rooms.Doors.DoorDefinition", "Setup");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_7 =
        new StateGraphField("SuperMetroid.Core.Rooms.Doors.DoorDefinition", "ExchangesExploredMaps");

    /// <summary>
    /// Parenthesised names mark the same members as constructor arguments, letting the restore path
    /// tell argument values apart from the plain-named member values.
    /// </summary>
    private static readonly StateGraphField
        __StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_0 =
            new StateGraphField("SuperMetroid.Core.Rooms.Doors.DoorDefinition", "(Name)");

    private static readonly StateGraphField
        __StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_1 =
            new StateGraphField("SuperMetroid.Core.Rooms.Doors.DoorDefinition", "(DestinationRoom)");

    private static readonly StateGraphField
        __StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_2 =
            new StateGraphField("SuperMetroid.Core.Rooms.Doors.DoorDefinition", "(Orientation)");

    private static readonly StateGraphField
        __StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_3 =
            new StateGraphField("SuperMetroid.Core.Rooms.Doors.DoorDefinition", "(RoomObjectBlock)");

    private static readonly StateGraphField
        __StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_4 =
            new StateGraphField("SuperMetroid.Core.Rooms.Doors.DoorDefinition", "(DestinationScreen)");

    private static readonly StateGraphField
        __StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_5 =
            new StateGraphField("SuperMetroid.Core.Rooms.Doors.DoorDefinition", "(SamusSpeed)");

    private static readonly StateGraphField
        __StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_6 =
            new StateGraphField("SuperMetroid.Core.Rooms.Doors.DoorDefinition", "(Setup)");

    /// <summary>
    /// Arguments come first so a reader can rebuild the record through its constructor before the
    /// plain-named member values that follow.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorDefinition(
        IStateGraphWriter __writer)
    {
        // The count must equal the Field and Write pairs that follow here: seven, one per
        // constructor parameter; the nested call declares its own count separately.
        __writer.Fields(7);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_0);
        __writer.Write(Name);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_1);
        __writer.Write(DestinationRoom);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_2);
        // Orientation, DestinationScreen and SamusSpeed go through WriteValue, while the other
        // arguments use Write; the two writers must keep the same call for each member.
        __writer.WriteValue(Orientation);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_3);
        __writer.Write(RoomObjectBlock);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_4);
        __writer.WriteValue(DestinationScreen);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_5);
        __writer.WriteValue(SamusSpeed);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_6);
        __writer.Write(Setup);
        // Appends the full member set after the arguments, so each constructor argument is written
        // twice, under its parenthesised and then its plain name.
        __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorDefinition(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorDefinition(
        IStateGraphWriter __writer)
    {
        // Eight fields: the seven record members plus ExchangesExploredMaps.
        __writer.Fields(8);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_0);
        __writer.Write(Name);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_1);
        __writer.Write(DestinationRoom);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_2);
        __writer.WriteValue(Orientation);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_3);
        __writer.Write(RoomObjectBlock);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_4);
        __writer.WriteValue(DestinationScreen);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_5);
        __writer.WriteValue(SamusSpeed);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_6);
        __writer.Write(Setup);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_7);
        // The bool goes through WriteScalar, unlike every other member.
        __writer.WriteScalar(ExchangesExploredMaps);
    }

    /// <summary>
    /// Only Name, DestinationRoom and Setup are reported as children; Orientation, RoomObjectBlock,
    /// DestinationScreen, SamusSpeed and ExchangesExploredMaps are never passed to the visitor.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorDefinition(
        IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_0, Name);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_1, DestinationRoom);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Doors_DoorDefinition_6, Setup);
    }

    /// <summary>
    /// The entry point the registered visitor delegate calls; it currently forwards to the
    /// own-member visit alone.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorDefinition(
        IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorDefinition(__visitor);
    }
}
