using SuperMetroid.Core;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>Which cannon in the Draygon room is on the wall.</summary>
internal enum DraygonWallCannon
{
	/// <summary>
	/// Right is declared first, so it is this enum's default value, unlike
	/// DraygonCannonOrientation, whose default is Left.
	/// </summary>
	Right,
	Left,
}

/// <summary>The orientation of a Draygon cannon.</summary>
internal enum DraygonCannonOrientation
{
	Left,
	Right,
}

/// <summary>How a Draygon cannon starts.</summary>
internal enum DraygonCannonStart
{
	/// <summary>
	/// Default is the zero value, so an unset start reads as Default.
	/// </summary>
	Default,
	SwitchedOn,
}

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
