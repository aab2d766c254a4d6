/*
 * Saves, walks and re-reads a door cap's orientation and paint for the state graph. The
 * restore-order writer puts both values first, under the parenthesized argument names, then the
 * inherited blocks, so a reader can rebuild the cap through its constructor before the inherited
 * state. The own-all writer puts the same two values under their property names. The visitor
 * descends into the paint alone, and registration records the type's name, its two enums and its
 * sequenced base.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Rooms.Doors;

internal abstract partial class DoorCapObject
{
    /// <summary>
    /// Argument accessors in slot order: slot 0 yields the orientation and slot 1 the paint, the
    /// two values the constructor takes.
    /// </summary>
    protected ColoredDoorOrientation __StateArgument_SuperMetroid_Core_Rooms_Doors_DoorCapObject_0() { return Orientation; }

    protected DoorCapPaint __StateArgument_SuperMetroid_Core_Rooms_Doors_DoorCapObject_1() { return Paint; }

    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorCapObject(
        IStateGraphWriter __writer)
    {
        // The count of 2 must match the two Field calls that follow.
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorCapObject_0);
        __writer.WriteEnum<ColoredDoorOrientation>(Orientation);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorCapObject_1);
        __writer.Write(Paint);
        // Order matters: this cap's empty own block, then the own-all blocks of the sequenced base
        // and of RoomObjectBehaviour, in that order, which a restore must read back the same way.
        __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorCapObject(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObject_3(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectBehaviour(__writer);
    }

    protected void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorCapObject(
        IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    protected void __StateWriteOwnAll_SuperMetroid_Core_Rooms_Doors_DoorCapObject(
        IStateGraphWriter __writer)
    {
        // Same two values as the restore-order writer, but headed by the property field names
        // rather than the argument names.
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorCapObject_0);
        __writer.WriteEnum<ColoredDoorOrientation>(Orientation);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorCapObject_1);
        __writer.Write(Paint);
    }

    protected void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorCapObject(
        IStateGraphVisitor __visitor)
    {
        // Only the paint is visited as a child, because the orientation is an enum value.
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Doors_DoorCapObject_1, Paint);
    }

    protected void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorCapObject(
        IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_SequencedRoomObject_3(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorCapObject(__visitor);
    }

    protected void __StateRestoreOwn_SuperMetroid_Core_Rooms_Doors_DoorCapObject(
        IStateGraphReader __reader)
    {
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorCapObject_0);
        // Both properties are get-only and already set by the constructor, so Fixed is handed the
        // current values instead of assigning them.
        __reader.Fixed<ColoredDoorOrientation>(Orientation);
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorCapObject_1);
        __reader.Fixed<DoorCapPaint>(Paint);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) { __StateRegister(__registry); }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Registration stops when Begin answers false. Otherwise only a name is recorded for this
        // abstract type, with no node factory.
        if (!__registry.Begin(typeof(DoorCapObject))) { return; }
        __registry.Name(
            typeof(DoorCapObject),
            new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorCapObject"));
        __registry.Enum<ColoredDoorOrientation>(
            new StateGraphName("SuperMetroid.Core.Rooms.Doors.ColoredDoorOrientation"),
            false);
        __registry.Enum<DoorCapSegment>(
            new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorCapSegment"),
            false);
        // Registers the closed base type with the segment, shown-frame and sound types this cap
        // uses.
        SequencedRoomObject<
            DoorCapSegment,
            DoorCapShown,
            SoundEffectId>.__StateRegister(__registry);
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorCapObject_0 =
        new(
            "SuperMetroid.Core.Rooms.Doors.DoorCapObject",
            "Orientation");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorCapObject_1 =
        new(
            "SuperMetroid.Core.Rooms.Doors.DoorCapObject",
            "Paint");

    /// <summary>
    /// Argument slots carry the constructor parameter names in parentheses, which keeps them apart
    /// from the Orientation and Paint property fields above.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorCapObject_0 =
        new(
            "SuperMetroid.Core.Rooms.Doors.DoorCapObject",
            "(orientation)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorCapObject_1 =
        new(
            "SuperMetroid.Core.Rooms.Doors.DoorCapObject",
            "(paint)");
}
