/*
 * Drives the falling debris projectile's animation without cues: it starts at the given segment,
 * plays the shared debris segments, and turns each look into a projectile frame through the
 * shown-frame table.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Areas.Ceres.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Areas.Ceres;

/// <summary>
/// Silent animation of a falling debris projectile; each look is presented as its projectile frame.
/// </summary>
internal sealed partial class CeresFallingDebrisAnimation
    : EnemyProjectileSilentAnimation<CeresFallingDebrisSegment, CeresFallingDebrisLook>, IStateGraphNode
{
    /// <summary>
    /// The starting animation is chosen from the same segment handed to the base.
    /// </summary>
    public CeresFallingDebrisAnimation(CeresFallingDebrisSegment segment)
        : base(segment, CeresFallingDebrisAnimations.StartingWith(segment))
    {
    }

    private protected override IUnpausedAnimationPlay<CeresFallingDebrisSegment, CeresFallingDebrisLook, NoAnimationCue> Segments
        => CeresFallingDebrisAnimations.Segments;

    private protected override EnemyProjectileFrameId Present(CeresFallingDebrisLook frame)
        => CeresFallingDebrisVisualDefinitions.ShownProjectileFrames[frame];
}
