/*
 * Mutable per-spark state that SparkBehavior reads and rewrites each update. The action timer
 * starts already ended and is replaced by InitializeSpark.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Sparks;

public sealed partial class SparkEnemyState
{
    public UpdateCountdown ActionTimer { get; internal set; } =
        UpdateCountdown.Ended();

    internal SparkEnemyState(
        SparkAction action,
        AnimationPlayback<SparkSegment> playback)
    {
        Action = action;
        Playback = playback;
    }

    internal AnimationPlayback<SparkSegment> Playback { get; set; }

    public SparkAction Action { get; internal set; }
}
