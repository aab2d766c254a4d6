/*
 * Animates one Mother Brain top tube segment as a silent enemy-projectile frame animation, using
 * the tables in MotherBrainTopTubeAnimations.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

internal sealed partial class MotherBrainTopTubeAnimation : EnemyProjectileSilentFrameAnimation<MotherBrainTopTubeSegment>
{
    /// <summary>
    /// Starts from the prebuilt animation for the given segment.
    /// </summary>
    public MotherBrainTopTubeAnimation(MotherBrainTopTubeSegment segment)
        : base(segment, MotherBrainTopTubeAnimations.StartingAt[segment])
    {
    }

    private protected override IUnpausedAnimationPlay<MotherBrainTopTubeSegment, EnemyProjectileFrameId, NoAnimationCue> Segments
        => MotherBrainTopTubeAnimations.Segments;
}
