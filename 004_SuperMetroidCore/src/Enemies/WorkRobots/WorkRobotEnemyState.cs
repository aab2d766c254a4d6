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
    /// Starts as null; it must be assigned before playback is read, because the initializer only
    /// silences the nullable warning.
    /// </summary>
    internal AnimationPlayback<WorkRobotSegment> Playback { get; set; } =
        null!;

    public HorizontalDirection Facing { get; internal set; }

    public WrappingCountdown LaserCooldown { get; internal set; }

    public SignedSixteenSixteen FallVelocity { get; internal set; }
}
