/*
 * Advances typed animation given a cue context.
 */
namespace SuperMetroid.Core.Enemies;

internal interface IEnemyTypedAnimation
{
    void AdvanceTypedAnimation(EnemyAnimationCueContext context);
}
