using SuperMetroid.Core.Bosses;
using SuperMetroid.Core.Bosses.Crocomire;
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.Core.World;

/// <summary>
/// The <see cref="IEnemyRoomMainHooks"/> implementation the room driver passes to
/// the room's enemy system — the room state the shared enemy main reads:
/// the Crocomire encounter, the camera floor and the camera distance mode.
/// </summary>
internal sealed partial class EnemyRoomMainHooks : IEnemyRoomMainHooks, SuperMetroid.Core.IStateGraphNode
{
    /// <summary>
    /// Crocomire and CameraDistance are read through these fields on each access rather than
    /// cached, so each read gives the encounter and mode as they stand at that moment.
    /// </summary>
    private RoomBossEncounters encounters;
    private RoomCameraDistance cameraDistance;
    private RoomCameraFloor? cameraFloor;

    public EnemyRoomMainHooks(
        RoomBossEncounters encounters,
        RoomCameraDistance cameraDistance,
        RoomCameraFloor? cameraFloor)
    {
        this.encounters = encounters;
        this.cameraDistance = cameraDistance;
        // May stay null for a room without a camera floor; CameraFloor then returns null.
        this.cameraFloor = cameraFloor;
    }

    /// <summary>
    /// The active Crocomire encounter, read from the room's boss encounters.
    /// </summary>
    public CrocomireEnemyState? Crocomire => encounters.Crocomire;

    /// <summary>
    /// The current room's camera floor; null when the room has none.
    /// </summary>
    public RoomCameraFloor? CameraFloor => cameraFloor;

    /// <summary>
    /// The room's current camera distance mode.
    /// </summary>
    public CameraDistanceMode CameraDistance => cameraDistance.Mode;
}
