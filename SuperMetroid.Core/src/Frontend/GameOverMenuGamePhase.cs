/*
 * Runs the game-over menu as a frontend phase. Each Step finds the menu screen already on the
 * session, or shows a new one, then feeds it the controller input, publishes it to the display and
 * acts on its outcome. Each of the three outcomes closes the menu first and then hands control to
 * another route: reloading the selected game, the file-select map stage, or the title screen. The
 * phase itself holds only the session, because the menu lives on the session as a screen.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.GameOver;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend;

/// <summary>
/// Drives <see cref="GameOverMenuState"/>, shown as a transient screen on the
/// first step. Ceres arrival continues the saved game and loads it again;
/// Continue enters file select's preparing-map stage; Title returns to the
/// title screen.
/// </summary>
internal sealed partial class GameOverMenuGamePhase : IFrontendPhase, IGamePhase, IStateGraphNode
{
    private FrontendSession session;

    public GameOverMenuGamePhase(FrontendSession session)
    {
        this.session = session;
    }

    // State graph
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_GameOverMenuGamePhase(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_GameOverMenuGamePhase_0);
        // The session is recorded under its constructor-argument field name ahead of the phase's
        // own fields, of which there are none.
        __writer.Write(session);
        __StateWriteOwn_SuperMetroid_Core_Frontend_GameOverMenuGamePhase(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Frontend_GameOverMenuGamePhase(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Frontend_GameOverMenuGamePhase(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_GameOverMenuGamePhase_0, session);
    }

    private void __StateVisit_SuperMetroid_Core_Frontend_GameOverMenuGamePhase(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Frontend_GameOverMenuGamePhase(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(GameOverMenuGamePhase))) return;
        __registry.Node<SuperMetroid.Core.Frontend.GameOverMenuGamePhase>(new StateGraphName("SuperMetroid.Core.Frontend.GameOverMenuGamePhase"), static (writer, value) => value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_GameOverMenuGamePhase(writer), static reader => new SuperMetroid.Core.Frontend.GameOverMenuGamePhase(reader, default), static (value, visitor) => value.__StateVisit_SuperMetroid_Core_Frontend_GameOverMenuGamePhase(visitor));
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_GameOverMenuGamePhase_0 = new StateGraphField("SuperMetroid.Core.Frontend.GameOverMenuGamePhase", "session");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_GameOverMenuGamePhase_0 = new StateGraphField("SuperMetroid.Core.Frontend.GameOverMenuGamePhase", "(session)");

    public SuperMetroidGameState State => SuperMetroidGameState.GameOverMenu;
    public PhaseRandomStep RandomStep => PhaseRandomStep.Advance;
    public GamePhaseAudio Audio => GamePhaseAudio.Ordinary;
    public string Name => "Game over";

    /// <summary>
    /// False when no menu screen is showing, as before the first Step.
    /// </summary>
    public bool IsWaitingOutDisplayFrame =>
           session.ScreenAs<GameOverMenuState>()?.IsWaitingOutDisplayFrame
        ?? false;

    public void Step(ControllerButton controllerInput)
    {
        // A menu is built only when the session shows none. Its last argument is true only if the
        // selected slot holds a save whose startup route is Ceres elevator arrival; an empty slot
        // makes ReadSlot yield null, so the comparison gives false.
        var menu = session.ScreenAs<GameOverMenuState>()
                   ?? session.Show(new GameOverMenuState(
                       session.audio, session.Artwork.ScreenContent,
                       session.Artwork.SpriteSheets,
                       session.saves.ReadSlot(session.SelectedSaveSlot)?.StartupRoute
                       == SaveStartupRoute.CeresElevatorArrival));
        menu.Step(controllerInput);
        // Published after stepping, so the display shows the menu as changed by this update's
        // input.
        session.display.Publish(menu);

        // With no outcome yet, none of the branches runs and the menu stays open for the next
        // Step.
        if (menu.Outcome == GameOverMenuOutcome.CeresArrival) {
            session.Close<GameOverMenuState>();
            // Ceres arrival bypasses file select: the saved game is continued, the current runtime
            // is released, and the selected game then goes straight through its data load route.
            session.ContinueSavedGame();
            session.ReleaseRuntime();
            session.Enter(GameDataLoadRoute.SelectedGame);
        } else if (menu.Outcome == GameOverMenuOutcome.Continue) {
            session.Close<GameOverMenuState>();
            session.EnterFileSelect(FileSelectGameSequence.Stage.PreparingMap
                .Instance);
            // Black is published after entering the next screen, so this update's frame is black
            // rather than the closed menu.
            session.display.PublishBlack();
        } else if (menu.Outcome == GameOverMenuOutcome.Title) {
            session.Close<GameOverMenuState>();
            session.EnterTitle(TitleGameSequence.Stage.Starting.Instance);
            session.display.PublishBlack();
        }
    }
}
