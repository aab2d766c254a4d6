using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.Chozo;

/// <summary>
/// The Tourian-descent cloud-runner's animation — a projectile-frame cloud. The sequences are in
/// <see cref="ChozoTourianDustAnimations.TourianDescentDust"/> and <see cref="ChozoTourianDustAnimations.StartingAt"/>.
/// </summary>
internal sealed partial class ChozoTourianDustAnimation : EnemyProjectileFrameAnimation<ChozoTourianDustSegment, EnemyProjectileCommonCue>
{
    /// <summary>
    /// Starts on the first phase's segment, so the animation must have at least one phase.
    /// </summary>
    public ChozoTourianDustAnimation(Animation<ChozoTourianDustSegment> animation)
        : base(animation.Phases[0].Segment, animation, EnemyProjectileCueRunners.Common<ChozoTourianDustSegment>())
    { }

    /// <summary>
    /// All instances share the one static segment table.
    /// </summary>
    private protected override IUnpausedAnimationPlay<ChozoTourianDustSegment, EnemyProjectileFrameId, EnemyProjectileCommonCue> Segments => ChozoTourianDustAnimations.Segments;
}
