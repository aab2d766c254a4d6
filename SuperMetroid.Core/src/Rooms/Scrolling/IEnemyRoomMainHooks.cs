using SuperMetroid.Core.Bosses.Crocomire;

namespace SuperMetroid.Core.Rooms.Scrolling;

/// <summary>What a room's main routine reads of the room's enemies: Crocomire, and the camera's floor and distance.</summary>
internal interface IEnemyRoomMainHooks
{
    CrocomireEnemyState? Crocomire { get; }

    RoomCameraFloor? CameraFloor { get; }

    CameraDistanceMode CameraDistance { get; }
}
