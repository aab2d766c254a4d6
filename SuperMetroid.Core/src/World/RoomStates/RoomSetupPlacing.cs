using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.Core.World.RoomStates;

/// <summary>Room-setup sub-stage 2. Raw room data, Room Scrolls, Plm Sets, Doors, Tilesets, and PowerBombs are current.</summary>
internal sealed partial record RoomSetupPlacing : IStateGraphNode
{
    /// <summary>
    /// Every member is required, so a placing snapshot always holds room, level data, objects,
    /// scrolls and shared state together.
    /// </summary>
    public required SelectedRoom Room { get; init; }
    public required RoomLevelData Level { get; init; }
    public required RoomObjectSystem RoomObjects { get; init; }
    public required RoomScrollGrid Scrolls { get; init; }
    public required SharedGameState System { get; init; }
}
