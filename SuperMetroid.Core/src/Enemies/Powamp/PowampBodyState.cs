/*
 * Holds a Powamp body's changing data: animation playback, vertical velocity, wiggle phase with
 * its timer, and the current action with its timer; the constructor sets only Action and leaves
 * the rest at their initializers.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Powamp;

[StateGraph]
public sealed partial class PowampBodyState
{
    internal PowampBodyState(PowampAction action)
    {
        Action = action;
    }

    internal AnimationPlayback<PowampBodySegment> Playback { get; set; }
    public SignedSixteenSixteen YVelocity { get; internal set; }
    public PowampWiggle Wiggle { get; internal set; } = PowampWiggle.First;
    public UpdateCountdown WiggleTimer { get; internal set; } = UpdateCountdown.Lasting(1);
    public UpdateCountdown ActionTimer { get; internal set; } = UpdateCountdown.Ended();
    public PowampAction Action { get; internal set; }

    /// <summary>
    /// True only for FatalDamage and DeathSequence.
    /// </summary>
    internal bool IsDying => Action is PowampAction.FatalDamage or PowampAction.DeathSequence;

}
