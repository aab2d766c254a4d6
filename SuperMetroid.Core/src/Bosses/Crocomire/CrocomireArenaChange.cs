using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>
/// Asks for one arena mutation; as a record, it compares equal to any other holding an equal spawn
/// request.
/// </summary>
[StateGraph]
public sealed partial record CrocomireArenaChange(RoomObjectSpawnRequest<CrocomireArenaMutation> Request) : EnemyPassEvent;
