using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Holds one acceleration for each projectile type.
/// </summary>
internal sealed partial record SamusDirectionAccelerations(
  PixelVelocity<RoomPixels> Beam,
  PixelVelocity<RoomPixels> Missile,
  PixelVelocity<RoomPixels> SuperMissile);
