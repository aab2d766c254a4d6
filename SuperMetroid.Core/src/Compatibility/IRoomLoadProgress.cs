namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// How far the host has loaded a room: whether the enemy at a place has been initialized yet.
/// InstantRoomLoad has loaded everything at once.
/// </summary>
public interface IRoomLoadProgress
{
    bool HasInitializedEnemyPlace(int place);
}
