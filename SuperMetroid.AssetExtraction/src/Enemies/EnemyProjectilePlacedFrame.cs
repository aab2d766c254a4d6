using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// One projectile visual: a typed frame ID at a local placement in room pixels.
/// </summary>
internal sealed partial record EnemyProjectilePlacedFrame(
    EnemyProjectileFrameId Frame,
    Offset16<RoomPixels> Placement
) {
}
