namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>
/// Marks a method that applies a projectile request through its reactions; an exhaustive one
/// reacts to every request kind.
/// </summary>
[AttributeUsage(AttributeTargets.Method, Inherited = false)]
internal sealed class RequestReactionsAttribute : Attribute
{
    public bool Exhaustive { get; init; }
}
