/*
 * A room load request that combines a population source and an actor context with a gunship
 * scenario, a camera-read deferral flag and the room's appearance.
 */
using SuperMetroid.Core.Enemies.Gunship;
using SuperMetroid.Core.Rooms.Artwork;

namespace SuperMetroid.Core.Enemies;

public interface IRoomEnemyLoad :
    IRoomEnemyPopulationSource,
    IRoomEnemyActorContext
{
    GunshipLoadScenario GunshipScenario { get; }
    bool DeferLoaderTimeCameraReads { get; }
    RoomAppearance Appearance { get; }
}
