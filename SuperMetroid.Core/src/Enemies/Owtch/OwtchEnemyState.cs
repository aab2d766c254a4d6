/*
 * Holds the mutable per-Owtch state: the current behavior, the animation playback, the sink, rise
 * and underground countdowns, and the X bounds of its patrol. Its setters are internal, so code
 * outside this assembly can only read it.
 */
namespace SuperMetroid.Core.Enemies.Owtch;

public sealed partial class OwtchEnemyState
{
    internal SuperMetroid.Core.Animation.AnimationPlayback<OwtchSegment> Playback
    {
        get; set;
    }

    public OwtchBehaviorState Behavior
    {
        get; internal set;
    }

    public UpdateCountdown Sink
    {
        get; internal set;
    } = UpdateCountdown.Ended();

    public UpdateCountdown Rise
    {
        get; internal set;
    } = UpdateCountdown.Ended();

    public UpdateCountdown UndergroundTimer
    {
        get; internal set;
    } = UpdateCountdown.Ended();

    public int MinimumX
    {
        get; internal set;
    }

    public int MaximumX
    {
        get; internal set;
    }
}
