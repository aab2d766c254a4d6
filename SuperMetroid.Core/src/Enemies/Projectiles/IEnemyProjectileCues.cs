namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>The owner of a projectile's animation cues, run as the animation reaches each one.</summary>
internal interface IEnemyProjectileCues<TEvent>
{
    void RunCue(EnemyProjectileCueContext context, TEvent cue);
}
