using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.Core.Runtime.Attract;

/// <summary>
/// A fully decoded attract-mode demonstration scene: the room and door it
/// starts from, the camera position, Samus's staging, the scene duration, the
/// optional room setup, the player's equipment and weapon snapshot, and the
/// recorded input that drives the demo.
/// </summary>
public sealed partial record AttractDemoScene(
    RoomDefinition Room,
    Rooms.Doors.DoorDefinition Door,
    Spatial.Position16<Spatial.RoomPixels> CameraPosition,
    AttractDemoSamusStaging Samus,
    int Duration,
    AttractDemoRoomSetup? RoomSetup,
    SamusEquipmentFlags Items,
    int Missiles,
    int SuperMissiles,
    int PowerBombs,
    int Health,
    SamusBeamFlags CollectedBeams,
    SamusBeamFlags EquippedBeams,
    AttractDemoInputDefinition Input) : IStateGraphNode;
