using SuperMetroid.Core.Progression;
using System.IO;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Gameplay;

namespace SuperMetroid.Core.World;

/// <summary>
/// What a room's own door-setup code can see. A door transition first builds the room it
/// is entering: some rooms spawn their treadmill there, the elevatube may spawn and start
/// its ride, and Samus's control is released afterwards. It deliberately does not expose
/// the tiles or FX overlay.
/// </summary>
internal sealed partial class DoorSetupRoom : IDoorEventRoom, IStateGraphNode
{
    internal required RoomLevelData Level { get; init; }
    internal required AreaId Area { get; init; }
    internal required RoomObjectSystem RoomObjects { get; init; }
    internal required RoomBlockAnimations BlockAnimations { get; init; }
    internal required RoomScopeConstruction Scope { get; init; }
    internal required SamusState Samus { get; init; }
    internal required GameplayDisplayState Display { get; init; }
    internal required SharedGameState System { get; init; }

    public void StartElevatubeRide(ElevatubeEntry entry)
    {
        // An elevatube entry door into a room whose main is anything else is treated as bad room
        // data and throws, rather than being skipped.
        if (Scope.Main is not MaridiaElevatubeMain elevatube)
            throw new InvalidDataException(
                $"An elevatube entry door leads into {Scope.Room.Definition.Name}, whose main is no elevatube.");
        elevatube.StartRide(entry, Samus);
    }

    /// <summary>
    /// A null turning floor is what the ordinary display means here.
    /// </summary>
    public void ShowOrdinaryDisplay() => Display.ActiveTurningFloor = null;

    public void StartTreadmillAnimation(WreckedShipTreadmillDirection direction)
        => BlockAnimations.StartDoorTreadmill(direction);

    public bool TrySpawnEntranceTreadmill(WreckedShipTreadmillDirection direction)
        => RoomObjects.WreckedShipTreadmill.TrySpawnWreckedShipEntranceTreadmill(
            Level, direction, System.HasDefeatedAnyOf(Area, DefeatedBosses.AreaBoss));

    public bool TrySpawnElevatube() => RoomObjects.MaridiaElevatube.TrySpawnMaridiaElevatube(Level);

    /// <summary>
    /// Unlocking control is the step that gives Samus back to the player after the room is
    /// prepared.
    /// </summary>
    public void ReleaseSamus() => Samus.Control.Unlock();
}
