/*
 * Prepares for a room load from an IRoomEnemyLoad request.
 */
namespace SuperMetroid.Core.Enemies;

internal interface IEnemyLoadPreparation
{
    void PrepareRoomLoad(IRoomEnemyLoad request);
}
