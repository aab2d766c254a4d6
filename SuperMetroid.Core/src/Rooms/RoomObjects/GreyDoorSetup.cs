/*
 * Describes one grey door placement by its variant and how it opens. Kind looks the room-object
 * kind up by Door, and SetUp passes both values to the family setups it is given. The state-graph
 * members write the record as two argument entries, then its own fields, then the base record's
 * fields, and walk the base before Opening on a visit. Registration hands the graph a writer, a
 * reader-based constructor and a visitor.
 */
using System;
using SuperMetroid.Core.Rooms.Doors;

#pragma warning disable S1104 // Public State Graph metadata fields must be writable by the restore lane.

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>One grey door placement: the door variant and how it opens.</summary>
internal sealed partial record GreyDoorSetup(
    GreyDoorVariant Door,
    GreyDoorOpening Opening) : RoomObjectPlacementSetup, IStateGraphNode
{
	/// <summary>
	/// Looked up on every read from RoomObjectKindDefinitions.GreyDoors, so the kind always follows
	/// the current Door.
	/// </summary>
	internal override RoomObjectKind Kind => RoomObjectKindDefinitions.GreyDoors[Door];

	internal override void SetUp(IRoomObjectFamilySetups setups)
	{
		setups.SetUpGreyDoor(Door, Opening);
	}

	/// <summary>
	/// Door and Opening go out twice: first under the parenthesised argument names, then under the
	/// plain field names. The base record's fields come last.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_GreyDoorSetup(IStateGraphWriter __writer)
	{
		// The count must match the Field/Write pairs that follow.
		__writer.Fields(2);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_GreyDoorSetup_0);
		__writer.WriteValue<GreyDoorVariant>(Door);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_GreyDoorSetup_1);
		__writer.Write(Opening);
		__StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_GreyDoorSetup(__writer);
		__StateWriteOwnAll_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementSetup(__writer);
	}

	private void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_GreyDoorSetup(IStateGraphWriter __writer)
	{
		__writer.Fields(2);
		__writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_GreyDoorSetup_0);
		__writer.WriteValue<GreyDoorVariant>(Door);
		__writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_GreyDoorSetup_1);
		__writer.Write(Opening);
	}

	/// <summary>
	/// Only Opening is visited as a child, because Door is written as a plain value through
	/// WriteValue.
	/// </summary>
	private void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_GreyDoorSetup(IStateGraphVisitor __visitor)
	{
		__visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomObjects_GreyDoorSetup_1, Opening);
	}

	private void __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_GreyDoorSetup(IStateGraphVisitor __visitor)
	{
		__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_RoomObjectPlacementSetup(__visitor);
		__StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_GreyDoorSetup(__visitor);
	}

	void IStateGraphNode.Describe(IStateGraphRegistry __registry)
	{
		__StateRegister(__registry);
	}

	/// <summary>
	/// When Begin reports false, nothing below is registered.
	/// </summary>
	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(GreyDoorSetup)))
		{
			return;
		}

		__registry.Node<GreyDoorSetup>(
			new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.GreyDoorSetup", Array.Empty<Type>()),
			(__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_GreyDoorSetup(__writer),
			__reader => new GreyDoorSetup(__reader, default(StateGraphRestore)),
			(__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_GreyDoorSetup(__visitor),
			null);
	}

	private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_GreyDoorSetup_0 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.GreyDoorSetup", "Door");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_GreyDoorSetup_1 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.GreyDoorSetup", "Opening");
	/// <summary>
	/// The parentheses keep the argument entries apart from the own-field entries of the same name.
	/// </summary>
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_GreyDoorSetup_0 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.GreyDoorSetup", "(Door)");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_GreyDoorSetup_1 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.GreyDoorSetup", "(Opening)");
}
