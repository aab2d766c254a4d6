/*
 * Holds the installed artwork for every room object family as one immutable record, with each
 * family's pictures supplied once through a required init-only property. FamilyPictures gathers 28
 * of those properties into one list of the shared IRoomObjectFamilyPictures interface, so callers
 * can go through every family in a fixed order without naming each one. Because it is a record,
 * two instances compare equal only when every property, setup blocks included, is equal.
 */
using SuperMetroid.Core.Areas.Tourian.Artwork;
using SuperMetroid.Core.Bosses.Draygon.Artwork;
using SuperMetroid.Core.Bosses.MotherBrain.Artwork;
using SuperMetroid.Core.Bosses.Phantoon.Artwork;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.World;

[StateGraph]
internal sealed partial record RoomObjectArtwork
{
	/// <summary>
	/// Each required property must be set in the object initializer, so the null! default only
	/// quiets the nullable checker and never survives construction unless a caller passes null
	/// explicitly.
	/// </summary>
	public required InstalledRoomObjectPictures RoomObjectShotBlockVisuals { get; init; } = null!;
	public required InstalledRoomObjectPictures RoomObjectGrappleBlockVisuals { internal get; init; } = null!;
	public required InstalledRoomObjectPictures RoomObjectStationVisuals { get; init; } = null!;
	public required InstalledRoomObjectPictures RoomObjectBlueDoorVisuals { get; init; } = null!;
	public required InstalledRoomObjectPictures RoomObjectColoredDoorVisuals { get; init; } = null!;
	public required InstalledRoomObjectPictures RoomObjectGreyDoorVisuals { get; init; } = null!;
	public required InstalledRoomObjectPictures RoomObjectEyeDoorVisuals { get; init; } = null!;
	/// <summary>
	/// The Mother Brain, Draygon, Phantoon and Tourian entries use their own types, but each still
	/// goes into FamilyPictures as an IRoomObjectFamilyPictures.
	/// </summary>
	public required InstalledMotherBrainGlassFrames RoomObjectMotherBrainGlassVisuals { get; init; } = null!;
	public required InstalledRoomObjectPictures RoomObjectNoobTubeVisuals { get; init; } = null!;
	public required InstalledRoomObjectPictures RoomObjectDownwardGateVisuals { get; init; } = null!;
	public required InstalledRoomObjectPictures RoomObjectElevatorPlatformVisuals { get; init; } = null!;
	public required InstalledRoomObjectPictures RoomObjectEscapeGateVisuals { get; init; } = null!;
	public required InstalledRoomObjectPictures RoomObjectBombTorizoHandVisuals { get; init; } = null!;
	public required InstalledDraygonCannonFrames RoomObjectDraygonCannonVisuals { get; init; } = null!;
	public required InstalledPhantoonDoorFrames RoomObjectPhantoonDoorVisuals { get; init; } = null!;
	public required InstalledRoomObjectPictures RoomObjectChozoStatueVisuals { get; init; } = null!;
	public required InstalledRoomObjectPictures RoomObjectLinkedRestoreVisuals { get; init; } = null!;
	public required RoomObjectTourianAccessVisuals RoomObjectTourianAccessVisuals { get; init; } = null!;
	public required InstalledRoomObjectPictures RoomObjectSpeedBoosterVisuals { get; init; } = null!;
	public required InstalledRoomObjectPictures RoomObjectMaridiaElevatubeVisuals { get; init; } = null!;
	public required InstalledRoomObjectPictures RoomObjectSporeSpawnCeilingVisuals { get; init; } = null!;
	public required InstalledRoomObjectPictures RoomObjectSamusEaterVisuals { get; init; } = null!;
	public required InstalledRoomObjectPictures RoomObjectBotwoonWallVisuals { get; init; } = null!;
	public required InstalledRoomObjectPictures RoomObjectKraidVisuals { get; init; } = null!;
	public required InstalledRoomObjectPictures RoomObjectCrocomireVisuals { get; init; } = null!;
	public required InstalledMotherBrainFakeDeathFrames RoomObjectMotherBrainFakeDeathVisuals { get; init; } = null!;
	public required InstalledRoomObjectPictures RoomObjectCollectibleVisuals { get; init; } = null!;
	public required InstalledRoomObjectPictures RoomObjectRevealAndWallVisuals { get; init; } = null!;
	/// <summary>
	/// Setup blocks have no null! default and are left out of FamilyPictures, so code that walks
	/// the family list never sees them and must read this property directly.
	/// </summary>
	public required InstalledRoomObjectSetupBlocks RoomObjectSetupBlocks { get; init; }

	/// <summary>
	/// A new list is built on every read, in the same order as the properties are declared, so a
	/// newly added family property appears here only if it is also listed below.
	/// </summary>
	internal IReadOnlyList<IRoomObjectFamilyPictures> FamilyPictures =>
	[
		RoomObjectShotBlockVisuals,
		RoomObjectGrappleBlockVisuals,
		RoomObjectStationVisuals,
		RoomObjectBlueDoorVisuals,
		RoomObjectColoredDoorVisuals,
		RoomObjectGreyDoorVisuals,
		RoomObjectEyeDoorVisuals,
		RoomObjectMotherBrainGlassVisuals,
		RoomObjectNoobTubeVisuals,
		RoomObjectDownwardGateVisuals,
		RoomObjectElevatorPlatformVisuals,
		RoomObjectEscapeGateVisuals,
		RoomObjectBombTorizoHandVisuals,
		RoomObjectDraygonCannonVisuals,
		RoomObjectPhantoonDoorVisuals,
		RoomObjectChozoStatueVisuals,
		RoomObjectLinkedRestoreVisuals,
		RoomObjectTourianAccessVisuals,
		RoomObjectSpeedBoosterVisuals,
		RoomObjectMaridiaElevatubeVisuals,
		RoomObjectSporeSpawnCeilingVisuals,
		RoomObjectSamusEaterVisuals,
		RoomObjectBotwoonWallVisuals,
		RoomObjectKraidVisuals,
		RoomObjectCrocomireVisuals,
		RoomObjectMotherBrainFakeDeathVisuals,
		RoomObjectCollectibleVisuals,
		RoomObjectRevealAndWallVisuals
	];
}
