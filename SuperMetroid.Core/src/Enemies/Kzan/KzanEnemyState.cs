/*
 * Holds the per-entity data that the Kzan top handlers read and update: the current action, both
 * timers, the fall and rise target rows, the falling speed and the animation playback.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Kzan;

public sealed partial class KzanEnemyState
{
    internal KzanEnemyState(KzanAction action)
    {
        Action = action;
    }

    internal AnimationPlayback<KzanSegment> Playback { get; set; }
    public KzanAction Action { get; internal set; }
    public WrappingCountdown FallWaitTimer { get; internal set; }
    public int RisingTargetY { get; internal set; }
    public int FallingTargetY { get; internal set; }
    public SignedSixteenSixteen FallingSpeed { get; internal set; }
    /// <summary>
    /// Starts ended, so no rise wait is pending until a landing arms it.
    /// </summary>
    public UpdateCountdown RiseWaitTimer { get; internal set; } = UpdateCountdown.Ended();
}
