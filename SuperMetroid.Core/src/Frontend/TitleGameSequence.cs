/*
 * Runs the title phase as a two-stage machine. The Starting stage resets session state and builds
 * the title screen. The Showing stage then steps that screen on each update, and once the screen
 * reports an outcome, it hands control to file select or the attract demo. Step forwards input to
 * the current stage.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.FileSelect;
using SuperMetroid.Core.Frontend.Title;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend;

/// <summary>The title's runtime reset and its public frontend decision.</summary>
internal sealed partial class TitleGameSequence(FrontendSession session, TitleGameSequence.Stage stage) : IFrontendPhase
{
    /// <summary>
    /// Current is this phase's only mutable state. Start replaces it with Showing, and leaving the
    /// title goes through session calls rather than another stage.
    /// </summary>
    internal Stage Current { get; private set; } = Ensure.NotNull(stage); public bool IsWaitingOutDisplayFrame => false;
    public SuperMetroidGameState State => SuperMetroidGameState.Title;
    /// <summary>
    /// Reseeds only while Current is Starting; on every title update after that, the random step
    /// just advances.
    /// </summary>
    public PhaseRandomStep RandomStep => Current.Step is TitleStep.Starting
        ? PhaseRandomStep.Reseed
        : PhaseRandomStep.Advance;
    public GamePhaseAudio Audio => GamePhaseAudio.Ordinary;
    public string Name => Current.Name;
    public void Step(ControllerButton controllerInput) => Current.Run(this, controllerInput);
    /// <summary>
    /// Demo, audio, runtime and stored map loads are cleared before the screen is built, and queued
    /// audio and the spacetime restart are forgotten after it. Current becomes Showing before the
    /// first publish.
    /// </summary>
    private void Start()
    {
        session.Demo.Reset();
        session.audio.Reset();
        session.DiscardRuntime();
        StoredExploredMapLoads.ClearAll(session.storedExploredMaps);
        var screen = session.Show(new TitleSequenceState(
            session.audio,
            session.Artwork.ScreenContent.TitleGradient,
            session.Artwork.ScreenContent.TitleBackdrop,
            session.Artwork.SpriteSheets));
        session.ForgetQueuedAudio();
        session.ForgetSpacetimeRestart();
        Current = new Stage.Showing(screen);
        session.display.Publish(screen);
    }
    /// <summary>
    /// The screen is stepped and published first, so the frame that yields an outcome is still
    /// shown. A FileSelect outcome builds and publishes the menu, Demo enters the demo with a black
    /// frame, and any other outcome stays here.
    /// </summary>
    private void ShowTitle(TitleSequenceState title, ControllerButton controllerInput)
    {
        title.Step(controllerInput);
        session.display.Publish(title);
        if (title.Outcome is TitleSequenceOutcome.FileSelect)
        {
            var files = session.Show(new FileSelectMenuState(session.saves, session.audio,
                session.Artwork.ScreenContent, session.Artwork.SpriteSheets));
            session.EnterFileSelect(new FileSelectGameSequence.Stage.SaveSlots(files));
            session.display.Publish(files);
        }
        else if (title.Outcome is TitleSequenceOutcome.Demo)
        {
            session.Enter(new AttractDemoGameSequence.AwaitingScene(session, session.Demo.RequestFromTitle()));
            session.display.PublishBlack();
        }
    }
    internal abstract partial class Stage
    {
        internal abstract TitleStep Step { get; } internal abstract string Name { get; }
        internal abstract void Run(TitleGameSequence title, ControllerButton controllerInput);
        private protected Stage() { }
        internal sealed partial class Starting : Stage
        {
            /// <summary>
            /// Starting carries no data, so one shared instance serves every reset.
            /// </summary>
            internal static Starting Instance { get; } = new();
            private Starting() { }
            internal override TitleStep Step => TitleStep.Starting;
            internal override string Name => "Reset"; internal override void Run(TitleGameSequence title, ControllerButton controllerInput) => title.Start();
        }
        internal sealed partial class Showing(TitleSequenceState screen) : Stage
        {
            internal TitleSequenceState Screen { get; } = Ensure.NotNull(screen);
            internal override TitleStep Step => TitleStep.Showing;
            internal override string Name => Screen.Phase.ToString();
            internal override void Run(TitleGameSequence title, ControllerButton controllerInput) => title.ShowTitle(Screen, controllerInput);
        }
    }
}
