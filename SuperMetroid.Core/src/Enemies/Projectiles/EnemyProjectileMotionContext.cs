using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>
/// Everything one motion step reads in a frame, passed by value; record equality compares every
/// field.
/// </summary>
internal readonly partial record struct EnemyProjectileMotionContext(
    EnemyProjectile Projectile,
    RoomLevelData Level,
    SamusState Samus,
    Position16<RoomPixels> Camera,
    ShortFrameCount ShortCounter,
    int FrameCounter,
    SamusBombProjectileSystem SamusBombs);
