using SuperMetroid.Core.Spatial;
namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>
/// A randomized projectile launch: the animation it starts on, the body-origin
/// offset it spawns at, and its per-axis base velocity.
/// </summary>
/// <param name="Animation">
/// The projectile segment the projectile's animation starts on.
/// </param>
/// <param name="Offset">
/// Body-origin offset the projectile spawns at.
/// </param>
/// <param name="BaseVelocity">
/// Per-axis pixel velocity before any random jitter.
/// </param>
internal readonly partial record struct TorizoRandomizedProjectileDefinition(
    TorizoProjectileSegment Animation,
    Offset16<RoomPixels> Offset,
    PixelVelocity<RoomPixels> BaseVelocity);
