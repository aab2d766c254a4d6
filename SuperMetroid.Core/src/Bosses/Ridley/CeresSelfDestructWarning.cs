/*
 * Holds the Ceres self-destruct warning's state: a phase that begins at Start, a countdown, an
 * optional typewriter and a cycling alarm animation, with the alarm's player type registered so
 * the node saves and restores.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Escape;

namespace SuperMetroid.Core.Bosses.Ridley;

public sealed partial class CeresSelfDestructWarning : IStateGraphNode
{
    internal CeresSelfDestructPhase Phase { get; set; } = CeresSelfDestructPhase.Start;

    public BossCountdown PhaseWait { get; } = new();

    /// <summary>
    /// Stays null until code in this assembly assigns it.
    /// </summary>
    public EscapeTypewriterState? Typewriter { get; internal set; }

    /// <summary>
    /// Each instance builds its own player once, when constructed.
    /// </summary>
    internal AnimationPlayer<RidleyFadeSegment, RidleyFadeImage, NoAnimationCue> Alarm { get; } =
        RidleyFadeAnimations.AlarmCycling();

    [StateGraphRegistrar]
    private static void __StateRegisterHeld(IStateGraphRegistry __registry)
    {
        // Registering the alarm's closed player type lets saving and restoring this node include
        // the Alarm animation.
        AnimationPlayer<RidleyFadeSegment, RidleyFadeImage, NoAnimationCue>.__StateRegister(__registry);
    }
}
