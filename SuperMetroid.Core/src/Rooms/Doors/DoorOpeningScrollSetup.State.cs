/*
 * Saves and restores a DoorOpeningScrollSetup record as a node in a state graph. The writer emits
 * a field count of seven, then each field's tag and value in a fixed order. The private reader
 * constructor reads them back in exactly that order, so the two sequences must stay in step.
 * __StateRegister gives the registry the node's name and its writer, reader and visitor delegates.
 * It then registers the DoorDirection enum and the four spatial value types the fields use.
 */
namespace SuperMetroid.Core.Rooms.Doors;

using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

internal sealed partial record DoorOpeningScrollSetup :
    IStateGraphNode
{
    /// <summary>
    /// Normal construction path; because every property is required, callers must set all seven in
    /// an object initializer.
    /// </summary>
    public DoorOpeningScrollSetup()
    {
    }

    /// <summary>
    /// SetsRequiredMembers lets the registry's reader delegate call this constructor without an
    /// initializer, which only holds because every one of the seven required properties is assigned
    /// below.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private DoorOpeningScrollSetup(
        IStateGraphReader __reader,
        StateGraphRestore __restore)
    {
        // The new instance is reported to the reader before any of its fields are read.
        __reader.Created(this);
        // The count must equal the writer's Fields(7) and the number of Field/Read pairs that
        // follow.
        __reader.Fields(7);
        __reader.Field(
            __StateField_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup_0);
        // Each read follows the tag for its field, in the same order __StateWriteOwn writes them;
        // swapping two reads would assign a stored value to the wrong property or fail at the tag
        // check in the reader.
        Direction = __reader.ReadEnum<DoorDirection>();
        __reader.Field(
            __StateField_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup_1);
        // The type argument must match the one passed to WriteValue for this field, since the same
        // generic type is registered once for both directions.
        SamusScrollStep = __reader.Read<
            FixedVector<
                RoomPixels>>();
        __reader.Field(
            __StateField_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup_2);
        // Read as a raw int scalar, mirroring WriteScalar<int> rather than WriteValue.
        ScrollUpdates = __reader.ReadScalar<int>();
        __reader.Field(
            __StateField_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup_3);
        CameraPosition = __reader.Read<
            Position16<
                RoomPixels>>();
        __reader.Field(
            __StateField_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup_4);
        BackgroundPosition = __reader.Read<
            Position16<
                BackgroundPixels>>();
        __reader.Field(
            __StateField_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup_5);
        SamusPosition = __reader.Read<
            FixedPosition<
                RoomPixels>>();
        __reader.Field(
            __StateField_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup_6);
        FinalCameraPosition = __reader.Read<
            Position16<
                RoomPixels>>();
    }

    /// <summary>
    /// Describing the node through the interface simply runs the static registration.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry registry)
    {
        __StateRegister(registry);
    }

    internal static void __StateRegister(
        IStateGraphRegistry registry)
    {
        // When Begin returns false, nothing below runs, including the dependent type
        // registrations.
        if (!registry.Begin(typeof(DoorOpeningScrollSetup)))
        {
            return;
        }
        // The name carries no type arguments because the record is not generic; the reader
        // delegate builds the instance through the private constructor with a default restore
        // argument.
        registry.Node<
            DoorOpeningScrollSetup>(
            new StateGraphName(
                "SuperMetroid.Core.Rooms.Doors.DoorOpeningScrollSetup",
                System.Array.Empty<System.Type>()),
            static (writer, value) =>
            {
                value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup(writer);
            },
            static reader => new DoorOpeningScrollSetup(
                reader,
                default),
            static (value, visitor) =>
            {
                value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup(visitor);
            },
            null);
        // DoorDirection is registered here because Direction is written and read as an enum.
        registry.Enum<DoorDirection>(
            new StateGraphName(
                "SuperMetroid.Core.Rooms.Doors.DoorDirection",
                System.Array.Empty<System.Type>()),
            false);
        // Each spatial type used by a property registers itself, so the graph can write and read
        // these nested values.
        FixedVector<
            RoomPixels>.__StateRegister(registry);
        Position16<
            RoomPixels>.__StateRegister(registry);
        Position16<
            BackgroundPixels>.__StateRegister(registry);
        FixedPosition<
            RoomPixels>.__StateRegister(registry);
    }

    /// <summary>
    /// One shared descriptor per property, pairing the full type name with the property name;
    /// writer and reader pass the same instance as each field's tag.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup_0 =
        new(
            "SuperMetroid.Core.Rooms.Doors.DoorOpeningScrollSetup",
            "Direction");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup_1 =
        new(
            "SuperMetroid.Core.Rooms.Doors.DoorOpeningScrollSetup",
            "SamusScrollStep");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup_2 =
        new(
            "SuperMetroid.Core.Rooms.Doors.DoorOpeningScrollSetup",
            "ScrollUpdates");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup_3 =
        new(
            "SuperMetroid.Core.Rooms.Doors.DoorOpeningScrollSetup",
            "CameraPosition");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup_4 =
        new(
            "SuperMetroid.Core.Rooms.Doors.DoorOpeningScrollSetup",
            "BackgroundPosition");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup_5 =
        new(
            "SuperMetroid.Core.Rooms.Doors.DoorOpeningScrollSetup",
            "SamusPosition");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup_6 =
        new(
            "SuperMetroid.Core.Rooms.Doors.DoorOpeningScrollSetup",
            "FinalCameraPosition");

    /// <summary>
    /// With no base record to write first, the restore order is just this record's own fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup(
        IStateGraphWriter __writer)
    {
        this.__StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup(
        IStateGraphWriter __writer)
    {
        // Field count written first; it must match the reader constructor's Fields(7).
        __writer.Fields(7);
        __writer.Field(
            __StateField_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup_0);
        __writer.WriteEnum<DoorDirection>(
            Direction);
        __writer.Field(
            __StateField_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup_1);
        __writer.WriteValue<
            FixedVector<
                RoomPixels>>(
            SamusScrollStep);
        __writer.Field(
            __StateField_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup_2);
        // Written as a scalar int so the reader's ReadScalar<int> gets the same value back.
        __writer.WriteScalar<int>(
            ScrollUpdates);
        __writer.Field(
            __StateField_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup_3);
        __writer.WriteValue<
            Position16<
                RoomPixels>>(
            CameraPosition);
        __writer.Field(
            __StateField_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup_4);
        __writer.WriteValue<
            Position16<
                BackgroundPixels>>(
            BackgroundPosition);
        __writer.Field(
            __StateField_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup_5);
        __writer.WriteValue<
            FixedPosition<
                RoomPixels>>(
            SamusPosition);
        __writer.Field(
            __StateField_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup_6);
        __writer.WriteValue<
            Position16<
                RoomPixels>>(
            FinalCameraPosition);
    }

    /// <summary>
    /// Empty: the visitor is given nothing from this record's fields.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup(
        IStateGraphVisitor __visitor)
    {
    }

    /// <summary>
    /// Visiting goes straight to the record's own, empty, visit step.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup(
        IStateGraphVisitor __visitor)
    {
        this.__StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorOpeningScrollSetup(__visitor);
    }
}
