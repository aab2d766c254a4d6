using SuperMetroid.Core;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>The orientation and start that pick a Draygon cannon's kind.</summary>
internal readonly partial record struct DraygonCannonVariant(
	DraygonCannonOrientation Orientation,
	DraygonCannonStart Start) : IStateGraphNode;

/// <summary>
/// A wall cannon in Draygon's room: which cannon it is, and the orientation and start that pick its
/// <see cref="Kind"/> among <see cref="RoomObjectKindDefinitions.DraygonCannons"/>.
/// </summary>
internal sealed partial record DraygonWallCannonSetup(
	DraygonWallCannon Cannon,
	DraygonCannonOrientation Orientation,
	DraygonCannonStart Start) : RoomObjectPlacementSetup
{
	/// <summary>
	/// Only Orientation and Start pick the kind, so both wall cannons with the same variant resolve
	/// to one kind.
	/// </summary>
	internal override RoomObjectKind Kind => RoomObjectKindDefinitions.DraygonCannons[new DraygonCannonVariant(Orientation, Start)];

	internal override void SetUp(IRoomObjectFamilySetups setups) => setups.SetUpDraygonCannon(this);
}
