using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.Core.Runtime.Attract;

/// <summary>
/// A fully decoded attract-mode demonstration scene: the room and door it
/// starts from, the camera position, Samus's staging, the scene duration, the
/// player's equipment and weapon snapshot, the recorded input that drives the
/// demo, and the optional room setup, which most scenes leave out.
/// </summary>
public sealed partial record AttractDemoScene(
    RoomDefinition Room,
    Rooms.Doors.DoorDefinition Door,
    Spatial.Position16<Spatial.RoomPixels> CameraPosition,
    AttractDemoSamusStaging Samus,
    int Duration,
    SamusEquipmentFlags Items,
    int Missiles,
    int SuperMissiles,
    int PowerBombs,
    int Health,
    SamusBeamFlags CollectedBeams,
    SamusBeamFlags EquippedBeams,
    AttractDemoInputDefinition Input,
    AttractDemoRoomSetup? RoomSetup = null) : IStateGraphNode;
