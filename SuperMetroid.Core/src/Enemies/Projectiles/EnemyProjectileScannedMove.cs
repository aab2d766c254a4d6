using SuperMetroid.Core;

namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>
/// A desired motion plus the tile scan that should veto it.
/// </summary>
internal readonly partial record struct EnemyProjectileScannedMove(
    EnemyProjectile Projectile,
    EnemyProjectileBlockScan Scan,
    bool MovingNegative,
    int LeadingEdge);
