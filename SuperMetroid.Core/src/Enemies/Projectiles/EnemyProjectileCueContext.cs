using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>One enemy projectile frame interaction.</summary>
/// <param name="Projectile">The enemy projectile.</param>
/// <param name="Samus">The Samus state.</param>
/// <param name="Camera">The current camera.</param>
/// <param name="ShortCounter">The low frame counter.</param>
/// <param name="SamusBombs">The Samus projectile system.</param>
/// <param name="Projectiles">The enemy projectile engine.</param>
internal readonly partial record struct EnemyProjectileCueContext(
    EnemyProjectile Projectile,
    SamusState Samus,
    Position16<RoomPixels> Camera,
    ShortFrameCount ShortCounter,
    SamusBombProjectileSystem SamusBombs,
    EnemyProjectileEngine Projectiles);
