using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Records where the hunter projectile's persistent trail sits relative to the shot effect.
/// </summary>
internal readonly partial record struct ProjectileTrailPlacement(
    Offset16<RoomPixels> Left,
    Offset16<RoomPixels> Right)
{
    /// <summary>
    /// Equals default(ProjectileTrailPlacement), so any unset placement compares equal to this one.
    /// </summary>
    internal static ProjectileTrailPlacement AtTheShot { get; } = default;
}
