namespace SuperMetroid.Core.World.RoomStates;

/// <summary>The turning floor a room draws, if any.</summary>
public enum RoomTurningFloor
{
    NoFloor,
    ElevatorShaft,
    RidleyGetaway,
    FrozenTile,
}
