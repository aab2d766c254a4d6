
namespace SuperMetroid.Core.World.RoomStates;

/// <summary>
/// Floor types listed here are the only ones that hide level blocks; at present that is just
/// ElevatorShaft.
/// </summary>
[StateGraphCatalog]
public static partial class RoomTurningFloorDefinitions
{
    /// <summary>
    /// Turning floors that hide the room's level blocks.
    /// </summary>
    public static readonly IReadOnlySet<RoomTurningFloor> HidingLevelBlocks =
        new HashSet<RoomTurningFloor>
        {
            RoomTurningFloor.ElevatorShaft
        };
}

/// <summary>
/// Turning-floor behaviour derived from the catalog definitions.
/// </summary>
public static partial class RoomTurningFloors
{
    /// <summary>
    /// Reads the catalog on every call, so editing the set changes this result without touching
    /// this method.
    /// </summary>
    extension(RoomTurningFloor floor)
    {
        /// <summary>Whether this floor hides every level block in the room.</summary>
        public bool HidesLevelBlocks =>
            RoomTurningFloorDefinitions.HidingLevelBlocks.Contains(floor);
    }
}
