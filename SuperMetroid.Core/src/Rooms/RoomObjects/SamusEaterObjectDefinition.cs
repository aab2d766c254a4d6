/*
 * Describes one kind of Samus-eating plant as an immutable record: the side it faces, a chew
 * count, the sequence of chew frames, and the images used for the released and idle states. The
 * constructor and Deconstruct keep the same parameter order, so positional construction and
 * deconstruction match. For the state graph, each value is written twice, once under
 * constructor-argument names and once under property names, while only the frame list is visited
 * as a child. Registration adds the record together with the enum and sequence types its fields
 * need.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

using global::System;
using global::System.Collections.Generic;
using global::System.Diagnostics;
using global::System.Runtime.CompilerServices;
using global::System.Text;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

internal sealed partial record SamusEaterObjectDefinition : IStateGraphNode
{
	/// <summary>
	/// Stores arguments as given, with no null or range checks.
	/// </summary>
	public SamusEaterObjectDefinition(VerticalDirection Side, int Chews, IReadOnlyList<SamusEaterChewFrame> Chew, SamusEaterDraw Released, SamusEaterDraw Idle)
	{
		this.Side = Side;
		this.Chews = Chews;
		this.Chew = Chew;
		this.Released = Released;
		this.Idle = Idle;
	}

	/// <summary>
	/// Down for the floor plant and Up for the ceiling plant in SamusEaterObjectDefinitions.
	/// </summary>
	public VerticalDirection Side
	{
		get; init;
	}

	/// <summary>
	/// Nothing in this record bounds the value; the shared definitions set 4 for floor and 8 for
	/// ceiling.
	/// </summary>
	public int Chews
	{
		get; init;
	}

	/// <summary>
	/// Kept by reference; with the array-backed lists from SamusEaterObjectDefinitions, record
	/// equality compares this member by reference, not by contents.
	/// </summary>
	public IReadOnlyList<SamusEaterChewFrame> Chew
	{
		get; init;
	}

	/// <summary>
	/// Image shown after chewing ends; both shared definitions reuse their fangs-out image here.
	/// </summary>
	public SamusEaterDraw Released
	{
		get; init;
	}

	/// <summary>
	/// Image shown while resting before the plant object is removed.
	/// </summary>
	public SamusEaterDraw Idle
	{
		get; init;
	}

	/// <summary>
	/// Outputs follow the constructor's parameter order, so a deconstructed tuple can rebuild an
	/// equal record.
	/// </summary>
	public void Deconstruct(out VerticalDirection Side, out int Chews, out IReadOnlyList<SamusEaterChewFrame> Chew, out SamusEaterDraw Released, out SamusEaterDraw Idle)
	{
		Side = this.Side;
		Chews = this.Chews;
		Chew = this.Chew;
		Released = this.Released;
		Idle = this.Idle;
	}

	/// <summary>
	/// Writes the five constructor arguments under parenthesized names, then the same five values
	/// again under property names through WriteOwn; each block declares its own field count of
	/// five.
	/// </summary>
	private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition(IStateGraphWriter __writer)
	{
		__writer.Fields(5);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition_0);
		__writer.WriteEnum(Side);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition_1);
		__writer.WriteScalar(Chews);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition_2);
		__writer.Write(Chew);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition_3);
		__writer.WriteEnum(Released);
		__writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition_4);
		__writer.WriteEnum(Idle);
		__StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition(__writer);
	}

	/// <summary>
	/// Property-named block; its order must match any reader of these five fields.
	/// </summary>
	private void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition(IStateGraphWriter __writer)
	{
		__writer.Fields(5);
		__writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition_0);
		__writer.WriteEnum(Side);
		__writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition_1);
		__writer.WriteScalar(Chews);
		__writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition_2);
		__writer.Write(Chew);
		__writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition_3);
		__writer.WriteEnum(Released);
		__writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition_4);
		__writer.WriteEnum(Idle);
	}

	/// <summary>
	/// Only Chew is a child node; Side, Released and Idle are enums and Chews is a scalar.
	/// </summary>
	private void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition(IStateGraphVisitor __visitor)
	{
		__visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition_2, Chew);
	}

	private void __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition(IStateGraphVisitor __visitor)
	{
		// No base record, so the visit is just this type's own children.
		__StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition(__visitor);
	}

	void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

	/// <summary>
	/// Begin returning false ends registration for a type already handled.
	/// </summary>
	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof (SamusEaterObjectDefinition)))
		{
			return;
		}
		
		__registry.Node<SamusEaterObjectDefinition>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDefinition"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition(__writer), static __reader => new SamusEaterObjectDefinition(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition(__visitor), null);
		__registry.Enum<VerticalDirection>(new StateGraphName("SuperMetroid.Core.Spatial.VerticalDirection"), false);
		// Needed because Chew is written as a sequence of frames rather than a single node.
		__registry.Sequence<SamusEaterChewFrame>();
		__registry.Enum<SamusEaterDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterDraw"), false);
	}

	/// <summary>
	/// Property-level names used by WriteOwn and the visitor.
	/// </summary>
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition_0 = new("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDefinition", "Side");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition_1 = new("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDefinition", "Chews");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition_2 = new("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDefinition", "Chew");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition_3 = new("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDefinition", "Released");
	private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition_4 = new("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDefinition", "Idle");
	/// <summary>
	/// Parenthesized so argument entries never collide with the property entries for the same
	/// member.
	/// </summary>
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition_0 = new("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDefinition", "(Side)");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition_1 = new("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDefinition", "(Chews)");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition_2 = new("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDefinition", "(Chew)");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition_3 = new("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDefinition", "(Released)");
	private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjectDefinition_4 = new("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDefinition", "(Idle)");
}
