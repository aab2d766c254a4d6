/*
 * An aggregate of room services that combines Chozo statue, scroll and Mother Brain services. It
 * adds random numbers, story events, zebetite progress, boss records and room object presence.
 */
using SuperMetroid.Core.Enemies.Chozo;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.Core.Enemies;

public interface IRoomEnemyServices :
    IChozoStatueRoomServices,
    IRoomScrollServices,
    IMotherBrainRoomServices
{
    IEnemyRandomNumbers Random { get; }
    IStoryEvents Events { get; }
    IZebetiteProgress ZebetiteProgress { get; }
    IDefeatedBossesRecorder Bosses { get; }
    IRoomObjectPresence RoomObjects { get; }
}
