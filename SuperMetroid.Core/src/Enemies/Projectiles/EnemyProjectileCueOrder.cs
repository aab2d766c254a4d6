namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>
/// Where a set of cue reactions runs among a projectile's reactions.
/// </summary>
internal enum EnemyProjectileCueOrder
{
    Behavior,
}
