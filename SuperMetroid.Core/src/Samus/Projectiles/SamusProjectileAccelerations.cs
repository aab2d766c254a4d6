namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>Each projectile direction's accelerations, as the motion definitions hold them.</summary>
internal static partial class SamusProjectileAccelerations
{
    /// <summary>
    /// Looks the direction up directly, with no fallback for a direction the table lacks.
    /// </summary>
    internal static SamusDirectionAccelerations For(SamusProjectileDirection direction) =>
        SamusProjectileMotionDefinitions.Accelerations[direction];
}
