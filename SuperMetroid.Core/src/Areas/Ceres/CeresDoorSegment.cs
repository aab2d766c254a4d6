/*
 * Enumerations for Ceres doors and the getaway: wing beats, door cue kinds, door segments grouped
 * as actor or overlay drawing, and the Ridley room door's look.
 */
namespace SuperMetroid.Core.Areas.Ceres;

public enum CeresGetawayWingBeat
{
	Raised,
	Lowered,
}

enum CeresDoorCueKind
{
	DoorAppears,
	DoorStandsOpen,
	DoorStandsClosed,
	RidleyRoomDoorWaits,
	ElevatorRoomWallAppears,
	ShowOverlay,
	MakeIntangible,
	MakeInvisible,
	MakeTangible,
	MakeVisible,
	MakeVisibleAndShowActor,
	PlayOpeningSound,
}

enum CeresDoorSegment
{
	//actor bottom-up
	RidleyRoomDoor,
	RidleyRoomDoorWait,
	//overlay
	Door,
	Open,
	Close,
	Closed,
	ClosedWait,
	//actor bottom-up
	ElevatorDoor,
	ElevatorRoomWall,
	GetawayChamberLeftWall,
	GetawayChamberRightWall,
}

enum CeresRidleyRoomDoorLook
{
	Actor,
	Overlay,
}
