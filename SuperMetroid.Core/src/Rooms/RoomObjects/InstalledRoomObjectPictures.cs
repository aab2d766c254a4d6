/*
 * Holds the fixed picture of each RoomObjectDraw frame for one installed room object. It exposes
 * those pictures to the room-object family through IRoomObjectFamilyPictures. The state graph
 * writes and reads the single Images field. Restoring goes through the private reader constructor,
 * which registration wires in together with the frame-images type.
 */
using System;
using System.Collections.Generic;

#pragma warning disable S1104 // Public State Graph metadata fields must be writable by the restore lane.

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>The per-frame room-block picture an installed room object's build renders with, fixed ahead of time.</summary>
public sealed partial class InstalledRoomObjectPictures : IRoomObjectFamilyPictures, IStateGraphNode
{
	/// <param name="images">The picture of each authored frame within one cel.</param>
	/// <exception cref="ArgumentNullException">
	/// <paramref name="images"/> is <see langword="null" />.
	/// </exception>
	internal InstalledRoomObjectPictures(RoomObjectFrameImages<RoomObjectDraw> images)
    {
		Images = Ensure.NotNull(images);
    }

    /// <summary>The picture of each authored frame within one cel.</summary>
    internal RoomObjectFrameImages<RoomObjectDraw> Images { get; }

    /// <summary>
    /// The interface view is whatever Images.All returns, read on each access.
    /// </summary>
    IReadOnlyDictionary<RoomObjectDraw, RoomObjectFrameImage> IRoomObjectFamilyPictures.Pictures => Images.All;

	private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_InstalledRoomObjectPictures(IStateGraphWriter __writer)
	{
		__StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_InstalledRoomObjectPictures(__writer);
	}

	private void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_InstalledRoomObjectPictures(IStateGraphWriter __writer)
	{
		__writer.Fields(1);
		__writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_InstalledRoomObjectPictures_0);
		__writer.Write(Images);
	}

	private void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_InstalledRoomObjectPictures(IStateGraphVisitor __visitor)
	{
		__visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomObjects_InstalledRoomObjectPictures_0, Images);
	}

	private void __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_InstalledRoomObjectPictures(IStateGraphVisitor __visitor)
	{
		__StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_InstalledRoomObjectPictures(__visitor);
	}

	/// <summary>
	/// SetsRequiredMembers tells the compiler that this constructor sets every required member.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
	private InstalledRoomObjectPictures(IStateGraphReader __reader, StateGraphRestore __restore)
	{
		// The new instance is reported to the reader before any field is read, so it already
		// exists while Images is being restored.
		__reader.Created(this);
		__reader.Fields(1);
		__reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_InstalledRoomObjectPictures_0);
		// The read must follow the Fields and Field calls in the same order the writer used, or
		// the stream and the field names will not line up.
		Images = __reader.Read<RoomObjectFrameImages<RoomObjectDraw>>();
	}

	void IStateGraphNode.Describe(IStateGraphRegistry __registry)
	{
		__StateRegister(__registry);
	}

	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(InstalledRoomObjectPictures)))
		{
			return;
		}

		__registry.Node<InstalledRoomObjectPictures>(
			new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.InstalledRoomObjectPictures", Array.Empty<Type>()),
			(__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_InstalledRoomObjectPictures(__writer),
			__reader => new InstalledRoomObjectPictures(__reader, default(StateGraphRestore)),
			(__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_InstalledRoomObjectPictures(__visitor),
			null);
		// Registers the field's type as well, so the graph can describe Images.
		RoomObjectFrameImages<RoomObjectDraw>.__StateRegister(__registry);
	}

	private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_InstalledRoomObjectPictures_0 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.InstalledRoomObjectPictures", "Images");
}
