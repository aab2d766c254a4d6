using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.WorkRobots;

// The laser's flare: a single animation strip running the bead frames into the ring frames, registered
// through the state-graph registry.
internal sealed partial class WorkRobotLaserAnimation : EnemyProjectileFrameAnimation<WorkRobotLaserSegment, EnemyProjectileCommonCue>
{
    /// <summary>
    /// Only Flare has a StartingAt entry, so constructing with Ring throws KeyNotFoundException
    /// from the dictionary lookup.
    /// </summary>
    public WorkRobotLaserAnimation(WorkRobotLaserSegment segment)
        : base(segment, WorkRobotLaserAnimations.StartingAt[segment], EnemyProjectileCueRunners.Common<WorkRobotLaserSegment>())
    {
    }

    private protected override IUnpausedAnimationPlay<WorkRobotLaserSegment, EnemyProjectileFrameId, EnemyProjectileCommonCue> Segments
        => WorkRobotLaserAnimations.Segments;
}
