/*
 * Holds a door definition together with a camera position and a Samus position, both in room
 * pixels. Its state-graph members write the three values twice, first as constructor arguments and
 * then as own fields. Only Door is visited as a child, and the record is registered together with
 * the Position16 type it writes by value.
 */
using System;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

public sealed partial record LoadStationPlacement(
    DoorDefinition Door,
    Position16<RoomPixels> CameraPosition,
    Position16<RoomPixels> SamusPosition) : IStateGraphNode
{
    /// <summary>
    /// Property-named fields label the own-field group, while the parenthesised names below label
    /// the constructor-argument group, so each value gets two distinct keys.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_LoadStationPlacement_0 =
        new("SuperMetroid.Core.Rooms.RoomObjects.LoadStationPlacement", "Door");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_LoadStationPlacement_1 =
        new("SuperMetroid.Core.Rooms.RoomObjects.LoadStationPlacement", "CameraPosition");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_LoadStationPlacement_2 =
        new("SuperMetroid.Core.Rooms.RoomObjects.LoadStationPlacement", "SamusPosition");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_LoadStationPlacement_0 =
        new("SuperMetroid.Core.Rooms.RoomObjects.LoadStationPlacement", "(Door)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_LoadStationPlacement_1 =
        new("SuperMetroid.Core.Rooms.RoomObjects.LoadStationPlacement", "(CameraPosition)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_LoadStationPlacement_2 =
        new("SuperMetroid.Core.Rooms.RoomObjects.LoadStationPlacement", "(SamusPosition)");

    /// <summary>
    /// Writes the argument group of three in primary-constructor order, then the own group. The
    /// record has no other state, so both groups carry the same three values.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_LoadStationPlacement(IStateGraphWriter __writer)
    {
        __writer.Fields(3);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_LoadStationPlacement_0);
        __writer.Write(Door);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_LoadStationPlacement_1);
        // Positions go through WriteValue with their type spelled out, while Door goes through
        // Write; this matches the visitor, which reports only Door as a child.
        __writer.WriteValue<Position16<RoomPixels>>(CameraPosition);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_LoadStationPlacement_2);
        __writer.WriteValue<Position16<RoomPixels>>(SamusPosition);
        __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_LoadStationPlacement(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_LoadStationPlacement(IStateGraphWriter __writer)
    {
        // The count matches the three Field/Write pairs that follow.
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_LoadStationPlacement_0);
        __writer.Write(Door);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_LoadStationPlacement_1);
        __writer.WriteValue<Position16<RoomPixels>>(CameraPosition);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_LoadStationPlacement_2);
        __writer.WriteValue<Position16<RoomPixels>>(SamusPosition);
    }

    /// <summary>
    /// Positions are not visited; only Door is handed to the visitor.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_LoadStationPlacement(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomObjects_LoadStationPlacement_0, Door);
    }

    /// <summary>
    /// The record declares no base type, so unlike a derived node there is no base visit before its
    /// own.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_LoadStationPlacement(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_LoadStationPlacement(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Registration stops when Begin returns false for this type.
        if (!__registry.Begin(typeof(LoadStationPlacement))) return;
        // The factory builds the record from the reader, and the final argument is null.
        __registry.Node<LoadStationPlacement>(
            new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.LoadStationPlacement", Array.Empty<Type>()),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_LoadStationPlacement(__writer),
            __reader => new LoadStationPlacement(__reader, default(StateGraphRestore)),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_LoadStationPlacement(__visitor),
            null);
        // Registers the position type written with WriteValue above.
        Position16<RoomPixels>.__StateRegister(__registry);
    }
}
