using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>
/// The Botwoon body's look: the projectile frames used for its ripples and for its tail.
/// </summary>
/// <param name="Ripples">The ripple projectile frames.</param>
/// <param name="Tail">The tail projectile frame.</param>
internal sealed partial record BotwoonBodyLook(
    IReadOnlyList<EnemyProjectileFrameId> Ripples,
    EnemyProjectileFrameId Tail);
