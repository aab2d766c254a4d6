using System.Collections.Immutable;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Enemies.Chozo;

/// <summary>
/// A statue object asked for. Creating one changes the room, so it is an event
/// the room must answer.
/// </summary>
public sealed partial record ChozoStatueObjectAsked(
    RoomObjectSpawnRequest<ChozoStatueRoomObject> Request) : EnemyPassEvent;
