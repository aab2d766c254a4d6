using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.WorkRobots;

/// <summary>
/// Per-instance state for a work robot, saved and restored as part of the
/// state graph.
/// </summary>
public sealed partial class WorkRobotEnemyState : IStateGraphNode
{
    /// <summary>
    /// It must be assigned before playback is read.
    /// </summary>
    internal AnimationPlayback<WorkRobotSegment> Playback { get; set; }

    public HorizontalDirection Facing { get; internal set; }

    public WrappingCountdown LaserCooldown { get; internal set; }

    public SignedSixteenSixteen FallVelocity { get; internal set; }
}
