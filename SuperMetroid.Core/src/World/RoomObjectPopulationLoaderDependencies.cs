/*
 * Bundles the room-object groups that room population loading draws on, from collectibles, doors,
 * stations and gates to boss-room props and scroll objects, into one immutable record so they can
 * be handed over as a single argument.
 */
using SuperMetroid.Core.Bosses.Torizo;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Bosses.Draygon;
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.Core.World;

internal sealed partial record RoomObjectPopulationLoaderDependencies : IStateGraphNode
{
    /// <summary>
    /// Each property is required, so an object initializer that leaves any one unset fails to
    /// compile, and init-only setters keep values fixed afterwards.
    /// </summary>
    public required BombTorizoHandObjects BombTorizoHand { get; init; }
    public required CollectibleObjects CollectibleObjects { get; init; }
    public required EyeDoorObjects EyeDoors { get; init; }
    public required GreyDoorObjects GreyDoors { get; init; }
    public required StationObjects Stations { get; init; }
    public required GateObjects Gates { get; init; }
    public required MotherBrainGlassObjects MotherBrainGlass { get; init; }
    public required RoomObjectPlaceList Places { get; init; }
    public required SpeedBoosterEscapeObjects SpeedBoosterEscape { get; init; }
    public required DraygonCannonObjects DraygonCannons { get; init; }
    public required NoobTubeObjects NoobTube { get; init; }
    public required ScrollObjects Scrolls { get; init; }

}
