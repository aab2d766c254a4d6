/*
 * Pairs each projectile trail frame with the fixed string key that the trail document uses for it,
 * held in one InstalledKeys instance.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>The keys the trail document names each trail frame by.</summary>
internal static partial class ProjectileTrailFrameKeys
{
    /// <summary>
    /// The twelve entries give four frames each to the ice sparkle, the wave ring and the missile
    /// smoke. Each string is the document's key for its frame, so changing a string changes the key
    /// a document must use for that frame.
    /// </summary>
    internal static InstalledKeys<ProjectileTrailFrame> Installed { get; } = new(new Dictionary<ProjectileTrailFrame, string>
    {
        [ProjectileTrailFrame.IceSparkleClustered] = "ice-sparkle-clustered",
        [ProjectileTrailFrame.IceSparkleTwinkling] = "ice-sparkle-twinkling",
        [ProjectileTrailFrame.IceSparkleScattered] = "ice-sparkle-scattered",
        [ProjectileTrailFrame.IceSparkleFading] = "ice-sparkle-fading",
        [ProjectileTrailFrame.WaveRing] = "wave-ring",
        [ProjectileTrailFrame.WaveRingSpreading] = "wave-ring-spreading",
        [ProjectileTrailFrame.WaveRingWide] = "wave-ring-wide",
        [ProjectileTrailFrame.WaveRingBreaking] = "wave-ring-breaking",
        [ProjectileTrailFrame.MissileSmokePuff] = "missile-smoke-puff",
        [ProjectileTrailFrame.MissileSmokeBillowing] = "missile-smoke-billowing",
        [ProjectileTrailFrame.MissileSmokeThinning] = "missile-smoke-thinning",
        [ProjectileTrailFrame.MissileSmokeFading] = "missile-smoke-fading",
    });
}
