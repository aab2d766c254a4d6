/*
 * Couples a locked door with how its opening persists, for use as a room argument.
 */
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Rooms.RoomObjects;

[StateGraph]
public sealed partial record DoorLock(LockedDoor Door, DoorOpeningPersistence Persistence) : RoomObjectRoomArgument
{
    /// <summary>
    /// False for every persistence value other than Persistent.
    /// </summary>
    public bool Persists => Persistence == DoorOpeningPersistence.Persistent;
}
