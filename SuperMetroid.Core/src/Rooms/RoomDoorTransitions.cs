/*
 * Adds a RoomDefinition extension property that is true when the room's door transition style is
 * ObjectsOnly, and registers this class's name with a state graph registry.
 */
namespace SuperMetroid.Core.Rooms;

public static partial class RoomDoorTransitions
{
    extension(RoomDefinition room)
    {
        public bool UsesIsolatedDoorTransition => room.DoorTransition == RoomDoorTransitionStyle.ObjectsOnly;
    }
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
        // Nothing is named unless Begin accepts the type.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Rooms.RoomDoorTransitions))) {
            return;
        }
        __registry.Name(typeof(global::SuperMetroid.Core.Rooms.RoomDoorTransitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomDoorTransitions", global::System.Array.Empty<global::System.Type>()));
    }
}
