using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Runtime;

namespace SuperMetroid.Core.Frontend;

/// <summary>
/// One phase of the running game: what the session must have loaded for its step, how the random
/// number advances and how audio runs while it runs, and its name in messages.
/// </summary>
internal interface IGamePhase
{
    SuperMetroidGameState State { get; }

    PhaseGameplayNeed Need { get; }

    PhaseRandomStep RandomStep { get; }

    GamePhaseAudio Audio { get; }

    string Name { get; }

    bool IsWaitingOutDisplayFrame { get; }
}

/// <summary>
/// Frontend phases need no gameplay, so Step receives only the controller input.
/// </summary>
internal interface IFrontendPhase : IGamePhase
{
    PhaseGameplayNeed IGamePhase.Need => PhaseGameplayNeed.Nothing;

    void Step(ControllerButton controllerInput);
}

/// <summary>
/// Gameplay phases need a loaded room, which Step receives as live.
/// </summary>
internal interface IGameplayPhase : IGamePhase
{
    PhaseGameplayNeed IGamePhase.Need => PhaseGameplayNeed.LoadedRoom;

    void Step(ControllerButton controllerInput, LoadedGameplay live);
}

/// <summary>
/// Runtime phases need the full runtime, which is passed to Step.
/// </summary>
internal interface IRuntimePhase : IGamePhase
{
    PhaseGameplayNeed IGamePhase.Need => PhaseGameplayNeed.Runtime;

    void Step(ControllerButton controllerInput, SuperMetroidRuntime runtime);
}

/// <summary>
/// Opening cinematic. Steps the intro each frame, publishes it to the display, and once the
/// Ceres flight has finished enters loading of the selected game and blanks the display.
/// </summary>
internal sealed partial class IntroCinematicGamePhase : IFrontendPhase
{
    private readonly FrontendSession _session;

    public IntroCinematicGamePhase(FrontendSession session, Intro.IntroCinematicState intro)
    {
        _session = session;
        Screen = Ensure.NotNull(intro);
    }

    internal Intro.IntroCinematicState Screen { get; }

    public SuperMetroidGameState State => SuperMetroidGameState.IntroCinematic;

    public PhaseRandomStep RandomStep => PhaseRandomStep.Advance;

    public GamePhaseAudio Audio => GamePhaseAudio.Ordinary;

    public string Name => Screen.Phase.ToString();

    public bool IsWaitingOutDisplayFrame => false;

    public void Step(ControllerButton controllerInput)
    {
        Screen.Step(controllerInput);
        // The intro is published on every frame, including the one where the flight finishes; that
        // frame's display is then replaced with black.
        _session.display.PublishIntro(Screen);

        // Once the Ceres flight is over, load the selected game and clear the display.
        if (Screen.CeresFlightFinished)
        {
            _session.Enter(GameDataLoadRoute.SelectedGame);
            _session.display.PublishBlack();
        }
    }
}
