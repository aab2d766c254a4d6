/*
 * A touch flag, plus the reaction that runs with a touch context.
 */
namespace SuperMetroid.Core.Enemies;

internal interface IEnemyTouchReaction
{
    bool ReactsToTouch { get; }
    void ReactToTouch(EnemyTouchContext context);
}
