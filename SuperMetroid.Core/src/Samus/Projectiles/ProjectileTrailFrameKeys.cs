/*
 * Pairs twelve afterimage trail frames, four each of ice sparkle, wave ring and missile smoke,
 * with string state keys and wraps the table in an InstalledKeys instance exposed as one shared
 * static property.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>The state keys of the afterimage trail frames a projectile draws.</summary>
internal static partial class ProjectileTrailFrameKeys
{
    /// <summary>
    /// Each key is the frame's own member name through nameof, so renaming a frame renames its key
    /// too. The indexer initializer lets a repeated frame silently overwrite the earlier entry
    /// instead of throwing.
    /// </summary>
    internal static InstalledKeys<ProjectileTrailFrame> Installed { get; } =
        new(new Dictionary<ProjectileTrailFrame, string>
        {
            [ProjectileTrailFrame.IceSparkleClustered] = nameof(ProjectileTrailFrame.IceSparkleClustered),
            [ProjectileTrailFrame.IceSparkleTwinkling] = nameof(ProjectileTrailFrame.IceSparkleTwinkling),
            [ProjectileTrailFrame.IceSparkleScattered] = nameof(ProjectileTrailFrame.IceSparkleScattered),
            [ProjectileTrailFrame.IceSparkleFading] = nameof(ProjectileTrailFrame.IceSparkleFading),
            [ProjectileTrailFrame.WaveRing] = nameof(ProjectileTrailFrame.WaveRing),
            [ProjectileTrailFrame.WaveRingSpreading] = nameof(ProjectileTrailFrame.WaveRingSpreading),
            [ProjectileTrailFrame.WaveRingWide] = nameof(ProjectileTrailFrame.WaveRingWide),
            [ProjectileTrailFrame.WaveRingBreaking] = nameof(ProjectileTrailFrame.WaveRingBreaking),
            [ProjectileTrailFrame.MissileSmokePuff] = nameof(ProjectileTrailFrame.MissileSmokePuff),
            [ProjectileTrailFrame.MissileSmokeBillowing] = nameof(ProjectileTrailFrame.MissileSmokeBillowing),
            [ProjectileTrailFrame.MissileSmokeThinning] = nameof(ProjectileTrailFrame.MissileSmokeThinning),
            [ProjectileTrailFrame.MissileSmokeFading] = nameof(ProjectileTrailFrame.MissileSmokeFading),
        });
}
