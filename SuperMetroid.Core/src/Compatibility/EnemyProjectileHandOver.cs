using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>One enemy projectile's position and velocity going into the next room.</summary>
public readonly partial record struct EnemyProjectileHandOver
    (Position16<RoomPixels> Position, PixelVelocity<RoomPixels> Velocity);
