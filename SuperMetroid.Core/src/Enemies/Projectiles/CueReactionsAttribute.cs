namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>
/// Marks a projectile's cue reactions and the order in which they run against the others.
/// </summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = false)]
internal sealed class CueReactionsAttribute : Attribute
{
    public EnemyProjectileCueOrder Order { get; init; }
}
