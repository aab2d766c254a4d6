using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>The room objects Samus's movement and shots meet, as the player side sees them.</summary>
internal interface ISamusRoomObjects
{
    BlockReactionObjects BlockReactions { get; }
    CollectibleObjects CollectibleObjects { get; }
    StationObjects Stations { get; }
    DoorObjects DoorObjects { get; }
    GateObjects Gates { get; }
    SamusEaterObjects SamusEater { get; }
    ScrollObjects Scrolls { get; }

    /// <summary>Whether every room object place is held, so no new object can be placed.</summary>
    bool EveryPlaceHeld { get; }

    ProjectileTriggerObjects ProjectileTriggers { get; }
    QuicksandObjects Quicksand { get; }
    IChozoStatueHand ChozoStatueHand { get; }
    RoomDoorContacts DoorContacts { get; }
}
