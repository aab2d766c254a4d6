using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.SpacePirates;

/// <summary>
/// One live projectile's animation: plays the shared segments from the given
/// segment, handing each event cue to its owner.
/// </summary>
internal sealed partial class SpacePirateProjectileAnimation
    : EnemyProjectileFrameAnimation<SpacePirateProjectileSegment, SpacePirateProjectileCue>
{
    /// <summary>
    /// The starting animation is looked up by segment in StartingAt. A segment with no entry there
    /// throws KeyNotFoundException.
    /// </summary>
    public SpacePirateProjectileAnimation(IEnemyProjectileCues<SpacePirateProjectileCue> owner,
        SpacePirateProjectileSegment segment)
        : base(segment, SpacePirateProjectileAnimations.StartingAt[segment],
            EnemyProjectileCueRunner<SpacePirateProjectileSegment, SpacePirateProjectileCue>.By(owner))
    { }

    /// <summary>
    /// Every projectile plays the same shared script; only the starting segment differs.
    /// </summary>
    private protected override IUnpausedAnimationPlay<SpacePirateProjectileSegment, EnemyProjectileFrameId, SpacePirateProjectileCue> Segments
        => SpacePirateProjectileAnimations.Segments;
}

/// <summary>How a projectile's animation tells its owner to act.</summary>
internal readonly partial record struct SpacePirateProjectileCue(SpacePirateProjectileCueKind Kind);
