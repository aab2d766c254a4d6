/*
 * Plays the Ceres destruction cinematic for one of two outcomes, fixed when the phase is built.
 * Each step begins an accepted runtime frame with the controller input, advances the cinematic and
 * publishes it. When the cinematic finishes, the escaped outcome enters the Zebes landing load
 * route and shows black. The aboard outcome instead selects Samus's beam, clears her hurt timers,
 * closes the cinematic state and starts the black death blackout.
 */
using SuperMetroid.Core.Frontend.CeresCinematics;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Runtime;

namespace SuperMetroid.Core.Frontend;

internal sealed partial class CeresDestructionGameSequence : IRuntimePhase
{
    private readonly FrontendSession session;
    /// <summary>
    /// Built on first use by StepForCeresDestructionOutcome, and maps each outcome to its step
    /// method.
    /// </summary>
    private IdentityTable<CeresDestructionOutcome, Action<ControllerButton, SuperMetroidRuntime>>? stepForCeresDestructionOutcome;

    public CeresDestructionGameSequence(
        FrontendSession session,
        CeresDestructionCinematicState destruction,
        CeresDestructionOutcome outcome)
    {
        this.session = session;
        Screen = Ensure.NotNull(destruction);
        Outcome = outcome;
    }

    internal CeresDestructionCinematicState Screen { get; }

    private CeresDestructionOutcome Outcome { get; }

    public SuperMetroidGameState State => SuperMetroidGameState.CeresDestruction;

    public PhaseRandomStep RandomStep => PhaseRandomStep.Advance;

    public GamePhaseAudio Audio => GamePhaseAudio.Ordinary;

    /// <summary>
    /// An outcome other than the two defined values throws instead of producing a name.
    /// </summary>
    public string Name => Outcome switch
    {
        CeresDestructionOutcome.SamusEscaped => $"Ceres destruction: {Screen.Phase}",
        CeresDestructionOutcome.SamusAboard => $"Ceres destruction with Samus: {Screen.Phase}",
        _ => throw new InvalidOperationException($"Undefined CeresDestructionOutcome {Outcome}."),
    };

    public bool IsWaitingOutDisplayFrame => Screen.IsWaitingOutDisplayFrame;

    private IdentityTable<CeresDestructionOutcome, Action<ControllerButton, SuperMetroidRuntime>> StepForCeresDestructionOutcome =>
        stepForCeresDestructionOutcome ??= new(new Dictionary<CeresDestructionOutcome, Action<ControllerButton, SuperMetroidRuntime>>
        {
            [CeresDestructionOutcome.SamusEscaped] = (controllerInput, runtime) => StepEscaped(controllerInput, runtime),
            [CeresDestructionOutcome.SamusAboard] = (controllerInput, runtime) => StepWithSamusAboard(controllerInput, runtime),
        });

    public void Step(ControllerButton controllerInput, SuperMetroidRuntime runtime)
    {
        // Dispatches through the table to the step method for this phase's outcome; both defined
        // outcomes have entries.
        StepForCeresDestructionOutcome[Outcome](controllerInput, runtime);
    }

    private void StepEscaped(ControllerButton controllerInput, SuperMetroidRuntime runtime)
    {
        runtime.FrameBoundary.BeginAcceptedFrame(controllerInput);
        var destruction = Screen;
        destruction.Step();
        session.display.Publish(destruction);
        if (destruction.Finished)
        {
            // The cinematic's last frame has already been published, and it is replaced by a black
            // frame once the landing route is entered.
            session.Enter(GameDataLoadRoute.ZebesLanding);
            session.display.PublishBlack();
        }
    }

    private void StepWithSamusAboard(ControllerButton controllerInput, SuperMetroidRuntime runtime)
    {
        runtime.FrameBoundary.BeginAcceptedFrame(controllerInput);
        var destruction = Screen;
        destruction.Step();
        session.display.Publish(destruction);
        if (destruction.Finished)
        {
            // Samus's beam selection and hurt timers are reset before the cinematic state is
            // closed and the blackout begins.
            runtime.Player.Samus.SelectBeam();
            runtime.Player.Samus.ClearHurtTimers();
            session.Close<CeresDestructionCinematicState>();
            session.BeginBlackDeathBlackOut();
        }
    }
}
