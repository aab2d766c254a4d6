/*
 * Holds a Dachora's changing state: action, facing, speed, vertical acceleration, phase and trail
 * countdowns, playback and retained echoes. A private glow cycle supplies the colour frame, and
 * callers set it, count it down, or step it through the speed or shine range.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Animals;

public sealed partial class DachoraEnemyState
{
    internal DachoraEnemyState(DachoraAction action) => Action = action;
    internal AnimationPlayback<DachoraSegment> Playback { get; set; }
    internal DachoraEchoTrail Echoes { get; } = new();
    public SignedSixteenSixteen Speed { get; internal set; }
    public UpdateCountdown PhaseTimer { get; internal set; } = UpdateCountdown.Ended();
    public UpdateCountdown TrailTimer { get; internal set; } = UpdateCountdown.Ended();
    public SignedSixteenSixteen VerticalAcceleration { get; internal set; }
    public DachoraAction Action { get; internal set; }
    public HorizontalDirection Facing { get; internal set; }

    internal void StartBlinking(int duration)
    {
        PhaseTimer = UpdateCountdown.For(duration);
    }

    internal void StartCharging(int duration)
    {
        // Both start methods set the same phase timer, but only charging also resets Speed to
        // zero.
        PhaseTimer = UpdateCountdown.For(duration);
        Speed = SignedSixteenSixteen.Zero;
    }

    public int GlowFrame => _glowCycle.Frame;
    internal int GlowTicks => _glowCycle.UpdatesLeft;
    private DachoraGlowCycle _glowCycle;
    internal void SetGlowCycle(DachoraGlowCycle cycle) => _glowCycle = cycle;
    internal bool GlowCycleIsAtRunStart => _glowCycle == DachoraGlowCycleDefinitions.RunStart;
    /// <summary>
    /// Returns true on the update where the remaining count reaches zero.
    /// </summary>
    internal bool TickGlowCycle()
    {
        _glowCycle = _glowCycle.CountedDown();
        return GlowTicks == 0;
    }
    internal void AdvanceSpeedGlow()
    {
        _glowCycle = _glowCycle.Stepped(DachoraGlowCycleDefinitions.SpeedStep);
        // When a step reaches or passes SpeedEnd, the cycle jumps back to SpeedRestart, so the
        // speed glow loops.
        if (!_glowCycle.IsShortOf(DachoraGlowCycleDefinitions.SpeedEnd))
            _glowCycle = DachoraGlowCycleDefinitions.SpeedRestart;
    }
    internal void AdvanceShineGlow()
    {
        _glowCycle = _glowCycle.Stepped(DachoraGlowCycleDefinitions.ShineStep);
        // When the shine glow reaches ShineEnd, it goes back to the default cycle, so it stops
        // instead of looping.
        if (!_glowCycle.IsShortOf(DachoraGlowCycleDefinitions.ShineEnd))
            _glowCycle = default;
    }
}
