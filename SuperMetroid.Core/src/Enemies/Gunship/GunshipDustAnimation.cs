using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.Gunship;

/// <summary>
/// One cloud production and its natural effect deletion.
/// </summary>
internal sealed partial class GunshipDustAnimation : EnemyProjectileFrameAnimation<GunshipDustSegment, GunshipDustCue>
{
    /// <summary>
    /// Starts one authored production.
    /// </summary>
    /// <param name="owner">The room-owned dust instance.</param>
    /// <param name="segment">The production to begin.</param>
    public GunshipDustAnimation(IEnemyProjectileCues<GunshipDustCue> owner, GunshipDustSegment segment) : base(segment, GunshipDustAnimations.StartingWith(segment), EnemyProjectileCueRunner<GunshipDustSegment, GunshipDustCue>.By(owner))
    {
    }

    /// <summary>
    /// One static table serves every dust instance, and the entry phase given to the base
    /// constructor picks which single segment plays.
    /// </summary>
    private protected override IUnpausedAnimationPlay<GunshipDustSegment, EnemyProjectileFrameId, GunshipDustCue> Segments => GunshipDustAnimations.Segments;
}
