using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>
/// A draw request with the enemy-projectile frame already decoded.
/// </summary>
internal readonly partial record struct EnemyProjectileShownPicture(
    Position16<RoomPixels> At,
    EnemyProjectileFrameId Frame);
