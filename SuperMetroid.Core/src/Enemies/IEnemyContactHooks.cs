/*
 * Runs before ordinary hits and reports whether it owns Samus's touch.
 */
namespace SuperMetroid.Core.Enemies;

internal interface IEnemyContactHooks
{
    void ResolveBeforeOrdinaryHits(RoomEnemyFrame frame);
    bool OwnsSamusTouch { get; }
}
