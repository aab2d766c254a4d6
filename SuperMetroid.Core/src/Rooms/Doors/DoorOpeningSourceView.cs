/*
 * Lets two door-related record structs take part in a state graph: each writes itself field by
 * field to an IStateGraphWriter, reports child nodes to an IStateGraphVisitor and registers itself
 * with an IStateGraphRegistry. Registration gives the registry a name plus writer, reader and
 * visitor delegates, then registers the types its fields depend on. The reader delegate rebuilds a
 * value through a constructor that takes a reader, so each type's read order must mirror its write
 * order field for field.
 */
namespace SuperMetroid.Core.Rooms.Doors;

internal readonly partial record struct DoorOpeningSourceView(
    global::SuperMetroid.Core.Spatial.Offset16<global::SuperMetroid.Core.Spatial.RoomPixels> ForegroundScroll,
    global::SuperMetroid.Core.Rooms.Backgrounds.RoomBackgroundLayer SourceForeground) : global::SuperMetroid.Core.IStateGraphNode
{
    /// <summary>
    /// Keys for the record's own properties; the "(Name)" keys below label the same values when
    /// they are written as positional constructor arguments.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorOpeningSourceView_0 = new("SuperMetroid.Core.Rooms.Doors.DoorOpeningSourceView", "ForegroundScroll");

    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorOpeningSourceView_1 = new("SuperMetroid.Core.Rooms.Doors.DoorOpeningSourceView", "SourceForeground");

    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorOpeningSourceView_0 = new("SuperMetroid.Core.Rooms.Doors.DoorOpeningSourceView", "(ForegroundScroll)");

    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorOpeningSourceView_1 = new("SuperMetroid.Core.Rooms.Doors.DoorOpeningSourceView", "(SourceForeground)");

    /// <summary>
    /// Writes the positional arguments under the parenthesised keys, then the own fields under
    /// plain keys, so each value is written twice: ForegroundScroll goes out once as
    /// "(ForegroundScroll)" and once as "ForegroundScroll".
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorOpeningSourceView(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // The declared count must equal the number of Field calls that follow, here two.
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorOpeningSourceView_0);
        // ForegroundScroll is written as a plain value through WriteValue, while SourceForeground
        // goes through Write and is also the one child reported by the visitor.
        __writer.WriteValue<global::SuperMetroid.Core.Spatial.Offset16<global::SuperMetroid.Core.Spatial.RoomPixels>>(ForegroundScroll);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorOpeningSourceView_1);
        __writer.Write(SourceForeground);
        __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorOpeningSourceView(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorOpeningSourceView(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorOpeningSourceView_0);
        __writer.WriteValue<global::SuperMetroid.Core.Spatial.Offset16<global::SuperMetroid.Core.Spatial.RoomPixels>>(ForegroundScroll);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorOpeningSourceView_1);
        __writer.Write(SourceForeground);
    }

    /// <summary>
    /// Only SourceForeground is reported as a child; ForegroundScroll is not visited.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorOpeningSourceView(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Doors_DoorOpeningSourceView_1, SourceForeground);
    }

    private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorOpeningSourceView(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorOpeningSourceView(__visitor);
    }

    /// <summary>
    /// Reached only through IStateGraphNode, and forwards to the static registration.
    /// </summary>
    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        => __StateRegister(__registry);

    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // A false result from Begin ends registration here, so the node and the Offset16 type are
        // registered only on calls where Begin returns true.
        if (!__registry.Begin(typeof(DoorOpeningSourceView)))
        {
            return;
        }

        __registry.Node<DoorOpeningSourceView>(
            new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorOpeningSourceView"),
            static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorOpeningSourceView(__writer),
            static __reader => new DoorOpeningSourceView(__reader, default(global::SuperMetroid.Core.StateGraphRestore)),
            static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorOpeningSourceView(__visitor));
        // Registers the Offset16 type used by ForegroundScroll; RoomBackgroundLayer gets no
        // registration call here.
        global::SuperMetroid.Core.Spatial.Offset16<global::SuperMetroid.Core.Spatial.RoomPixels>.__StateRegister(__registry);
    }
}

file static class __StateGeneratedHelpers_SuperMetroid_Core_Rooms_Doors_DoorOpeningSourceView
{
}

public readonly partial record struct DoorOrientation : global::SuperMetroid.Core.IStateGraphNode
{
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorOrientation_0 = new("SuperMetroid.Core.Rooms.Doors.DoorOrientation", "Direction");

    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorOrientation_1 = new("SuperMetroid.Core.Rooms.Doors.DoorOrientation", "Closing");

    /// <summary>
    /// Stores both enum values as given, with no range checks.
    /// </summary>
    public DoorOrientation(DoorDirection direction, DoorClosingBehavior closing)
    {
        Direction = direction;
        Closing = closing;
    }

    public DoorDirection Direction { get; }

    public DoorClosingBehavior Closing { get; }

    /// <summary>
    /// Derived from Direction and not stored, so the state graph methods neither write nor read it.
    /// </summary>
    public bool IsVertical => DoorDirections.IsVertical(Direction);

    /// <summary>
    /// Here restore order is just the own fields, since this type writes no separate positional
    /// arguments.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorOrientation(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorOrientation(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorOrientation(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorOrientation_0);
        // The reader constructor below reads Direction, then Closing, in this same order, so
        // reordering one side without the other breaks restoring.
        __writer.WriteEnum<DoorDirection>(Direction);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorOrientation_1);
        __writer.WriteEnum<DoorClosingBehavior>(Closing);
    }

    /// <summary>
    /// Empty because neither property is passed to the visitor, so visiting a DoorOrientation
    /// reports no children.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorOrientation(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorOrientation(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorOrientation(__visitor);
    }

    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private DoorOrientation(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore = default)
    {
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorOrientation_0);
        Direction = __reader.ReadEnum<DoorDirection>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorOrientation_1);
        Closing = __reader.ReadEnum<DoorClosingBehavior>();
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        => __StateRegister(__registry);

    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // Same Begin guard as above; a false result here also skips the two enum registrations.
        if (!__registry.Begin(typeof(DoorOrientation)))
        {
            return;
        }

        __registry.Node<DoorOrientation>(
            new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorOrientation"),
            static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorOrientation(__writer),
            static __reader => new DoorOrientation(__reader, default(global::SuperMetroid.Core.StateGraphRestore)),
            static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorOrientation(__visitor),
            "SuperMetroid.Core.Rooms.Doors.DoorOrientation{Direction:SuperMetroid.Core.Rooms.Doors.DoorDirection;Closing:SuperMetroid.Core.Rooms.Doors.DoorClosingBehavior;}");
        // Both enum types are registered after the node, each with false as the final argument.
        __registry.Enum<DoorDirection>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorDirection"), false);
        __registry.Enum<DoorClosingBehavior>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorClosingBehavior"), false);
    }
}

file static class __StateGeneratedHelpers_SuperMetroid_Core_Rooms_Doors_DoorOrientation
{
}
