/*
 * An animation whose only frame step is Deletes, shared as one instance because it holds no state.
 */
namespace SuperMetroid.Core.Enemies.Projectiles;

internal sealed partial class EnemyProjectileDeleteAnimation : EnemyProjectileAnimation
{
    internal static EnemyProjectileDeleteAnimation Instance { get; } = new();

    private EnemyProjectileDeleteAnimation() { }

    /// <summary>
    /// The context is ignored on every call.
    /// </summary>
    private protected override EnemyProjectileFrameStep NextFrame(EnemyProjectileCueContext context)
        => EnemyProjectileFrameStep.Deletes;
}
