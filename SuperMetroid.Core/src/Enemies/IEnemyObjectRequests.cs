/*
 * Applies a single DownwardGateProjectileRequest.
 */
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Enemies;

internal interface IEnemyObjectRequests
{
    void ApplyDownwardGateProjectileRequest(
        DownwardGateProjectileRequest request);
}
