using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.MaridiaSnails;

/// <summary>
/// Per-Oum state: what it is doing, its bounces, its facing and heading, its roll direction, the
/// attack cooldown and rotation window, and its animation.
/// </summary>
public sealed partial class OumEnemyState : IStateGraphNode
{
    internal OumEnemyState(OumAction action, OumBouncePhase bouncePhase)
    {
        Action = action;
        BouncePhase = bouncePhase;
    }

    public OumAction Action { get; internal set; }

    public OumBouncePhase BouncePhase { get; internal set; }

    public int RemainingBounces { get; internal set; }

    public QuadraticSpeedCurvePlace YSpeedCurvePlace { get; internal set; }

    public HorizontalDirection Facing { get; internal set; }

    public HorizontalDirection Heading { get; internal set; }

    public bool RollsBackwards { get; internal set; }

    public bool AttackAllowsRotation { get; internal set; }

    public UpdateCountdown AttackCooldown { get; internal set; } = UpdateCountdown.Ended();

    /// <summary>Set once Samus pushes against the rolling Oum; the roll stops on the next update.</summary>
    public NextUpdateHold InputStop { get; } = new();

    /// <summary>True until the first animation is started after the spawn idle.</summary>
    public bool ShowsSpawnIdle { get; internal set; }

    internal AnimationPlayback<OumSegment> Playback { get; set; }
}
