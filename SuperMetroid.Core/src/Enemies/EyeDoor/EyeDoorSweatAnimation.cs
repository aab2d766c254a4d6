/*
 * Plays the eye-door sweat projectile's frame animation, using the segment table from
 * EyeDoorSweatAnimations.Segments.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.Doors;

namespace SuperMetroid.Core.Enemies.EyeDoor;

internal sealed partial class EyeDoorSweatAnimation : EnemyProjectileFrameAnimation<EyeDoorSweatSegment, EyeDoorProjectileCue>, IStateGraphNode
{
    /// <summary>
    /// The segment is passed to the base class and also picks the starting point from
    /// EyeDoorSweatAnimations.StartingAt. Cues reached during playback go to owner through
    /// EnemyProjectileCueRunner.By.
    /// </summary>
    public EyeDoorSweatAnimation(IEnemyProjectileCues<EyeDoorProjectileCue> owner, EyeDoorSweatSegment segment)
        : base(
            segment,
            EyeDoorSweatAnimations.StartingAt[segment],
            EnemyProjectileCueRunner<EyeDoorSweatSegment, EyeDoorProjectileCue>.By(owner))
    {
    }

    private protected override IUnpausedAnimationPlay<EyeDoorSweatSegment, EnemyProjectileFrameId, EyeDoorProjectileCue> Segments => EyeDoorSweatAnimations.Segments;
}
