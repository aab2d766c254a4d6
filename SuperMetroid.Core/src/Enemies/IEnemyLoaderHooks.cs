/*
 * Loader hooks: deferred camera reads completed with a place predicate and the camera, a
 * pre-Phantoon projectile hold, and boss flags for the minimap and arena map rows.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

internal interface IEnemyLoaderHooks
{
    bool HasDeferredLoaderTimeCameraReads { get; }
    void CompleteLoaderTimeCameraReads(
        Func<RoomEnemyPlace, bool> loaderInitializedPlace,
        Position16<RoomPixels> camera);
    void HoldPrePhantoonRoomProjectilePlace();
    bool BossHidesMinimap { get; }
    int BossArenaMapRows { get; }
}
