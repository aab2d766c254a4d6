/*
 * Per-elevator animation playback, plus the resting whole Y where returns stop.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Elevator;

public sealed partial class ElevatorEnemyState {
    internal AnimationPlayback<ElevatorSegment> Playback { get; set; }
    public int RestingY { get; internal set; }
}
