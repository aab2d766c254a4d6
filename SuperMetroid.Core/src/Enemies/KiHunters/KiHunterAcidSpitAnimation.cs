/*
 * Builds one acid-spit segment animation: the constructor looks up that segment's starting frame
 * in the shared timings and wraps the owner in a cue runner, so cues fired during play reach the
 * owner.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.KiHunters;

/// <summary>
/// Acid-spit subanimation with <see cref="KiHunterAcidSpitAnimations"/> timings.
/// </summary>
internal sealed partial class KiHunterAcidSpitAnimation
    : EnemyProjectileFrameAnimation<KiHunterAcidSpitSegment, KiHunterAcidSpitCue>
{
    public KiHunterAcidSpitAnimation(
        IEnemyProjectileCues<KiHunterAcidSpitCue> owner,
        KiHunterAcidSpitSegment segment)
        : base(segment, KiHunterAcidSpitAnimations.StartingAt[segment],
            EnemyProjectileCueRunner<KiHunterAcidSpitSegment, KiHunterAcidSpitCue>.By(owner))
    {
    }

    /// <summary>
    /// The segment table comes from the same timings class that supplies the starting frame.
    /// </summary>
    private protected override IUnpausedAnimationPlay<KiHunterAcidSpitSegment, EnemyProjectileFrameId,
            KiHunterAcidSpitCue>
        Segments => KiHunterAcidSpitAnimations.Segments;
}
