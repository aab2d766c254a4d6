namespace SuperMetroid.Core.World.RoomStates;

/// <summary>A room main that composes its routine from the room's enemies once they are loaded.</summary>
internal interface IRoomMainOverRoomEnemies
{
    void ComposeOverRoomEnemies(RoomScopeConstruction scope, RoomEnemySystem enemies);
}
