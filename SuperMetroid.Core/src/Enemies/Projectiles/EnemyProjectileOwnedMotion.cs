/*
 * Adapts a delegate into an enemy projectile motion, with a name for display.
 */
namespace SuperMetroid.Core.Enemies.Projectiles;

internal sealed partial class EnemyProjectileOwnedMotion(
    string name,
    Action<EnemyProjectileMotionContext> move) : EnemyProjectileMotion
{
    private readonly string _name = Ensure.NotNull(name, nameof(name));
    private readonly Action<EnemyProjectileMotionContext> _move = Ensure.NotNull(move, nameof(move));

    /// <summary>
    /// Each Move call passes the whole context to the wrapped delegate.
    /// </summary>
    internal override void Move(EnemyProjectileMotionContext context) => _move(context);

    public override string ToString() => _name;
}
