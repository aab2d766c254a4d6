using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Polyp;

/// <summary>State and scheduling for the Polyp enemy species; <see cref="PolypBehavior"/> advances this each enemy frame.</summary>
public sealed partial class PolypEnemyState
{
    /// <summary>Remaining step time before Polyp is allowed to fire again after a successful launch.</summary>
    public UpdateCountdown CooldownTimer { get; internal set; } = UpdateCountdown.Ended();

    /// <summary>Polyp's routine phase, advanced once per enemy frame by <see cref="PolypBehavior"/>.</summary>
    public PolypAction Action { get; internal set; }

    /// <summary>
    /// Playback is not set here; InitializePolyp assigns it right after construction.
    /// </summary>
    internal PolypEnemyState(PolypAction action)
    {
        Action = action;
    }

    /// <summary>
    /// Read and replaced only through AdvancePolypTypedAnimation.
    /// </summary>
    internal AnimationPlayback<PolypSegment> Playback { get; set; }
}
