/*
 * Runs the pause sequence as a per-frame state machine. Step hands each frame to the Current
 * stage, whose Run calls one private method, and that method moves Current forward once its work
 * or fade is done. The normal path is darkening gameplay, preparing the pause screen, fading in,
 * the menu, fading out, restoring gameplay and brightening gameplay, and then the main gameplay
 * phase. Darkening can instead leave for out-of-health handling, time-up or a door transition. The
 * stages that show the menu carry one PauseMenuState from creation through fade-out, and
 * RandomStep and Audio are looked up by the current stage's PauseStep.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Frontend.Pause;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Runtime;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.World.RoomStates;

namespace SuperMetroid.Core.Frontend;

// Stateful: runs one frame at a time. Its stages are state too: the
// darkening, the pause screen and the brightening back into gameplay.
internal sealed partial class PauseGameSequence : IGameplayPhase
{
    private readonly FrontendSession session;
    private readonly GameplayGamePhases gameplay;

    /// <summary>
    /// The starting stage comes from the caller, so a sequence can be built at any stage.
    /// </summary>
    public PauseGameSequence(FrontendSession session, GameplayGamePhases gameplay, Stage stage)
    {
        this.session = session;
        this.gameplay = gameplay;
        Current = Ensure.NotNull(stage, nameof(stage));
    }

    /// <summary>
    /// Changed only by the stage methods below, which is the only way the sequence advances.
    /// </summary>
    internal Stage Current { get; private set; }

    public SuperMetroidGameState State => SuperMetroidGameState.Pause;

    /// <summary>
    /// Built once per type through the field-backed property and lookup by Current.Step; each of
    /// the seven PauseStep values used by the stages has an entry. Only the two stages that run a
    /// gameplay frame (darkening and brightening) map to RuntimeOwned.
    /// </summary>
    static IdentityTable<PauseStep, PhaseRandomStep> RandomSteps => field ??= new(new Dictionary<PauseStep, PhaseRandomStep>
    {
        [PauseStep.DarkeningGameplay] = PhaseRandomStep.RuntimeOwned,
        [PauseStep.BrighteningGameplay] = PhaseRandomStep.RuntimeOwned,
        [PauseStep.PreparingPauseScreen] = PhaseRandomStep.LiquidWaveAndStatueDescentThenAdvance,
        [PauseStep.FadingIn] = PhaseRandomStep.Advance,
        [PauseStep.Menu] = PhaseRandomStep.Advance,
        [PauseStep.FadingOut] = PhaseRandomStep.Advance,
        [PauseStep.RestoringGameplay] = PhaseRandomStep.Advance,
    });

    public PhaseRandomStep RandomStep => RandomSteps[Current.Step];

    /// <summary>
    /// As with RandomSteps, only the two gameplay-running stages map to Ordinary; every menu-side
    /// stage publishes held input after pause.
    /// </summary>
    static IdentityTable<PauseStep, GamePhaseAudio> Audios => field ??= new(new Dictionary<PauseStep, GamePhaseAudio>
    {
        [PauseStep.DarkeningGameplay] = GamePhaseAudio.Ordinary,
        [PauseStep.BrighteningGameplay] = GamePhaseAudio.Ordinary,
        [PauseStep.PreparingPauseScreen] = GamePhaseAudio.PublishesHeldInputAfterPause,
        [PauseStep.FadingIn] = GamePhaseAudio.PublishesHeldInputAfterPause,
        [PauseStep.Menu] = GamePhaseAudio.PublishesHeldInputAfterPause,
        [PauseStep.FadingOut] = GamePhaseAudio.PublishesHeldInputAfterPause,
        [PauseStep.RestoringGameplay] = GamePhaseAudio.PublishesHeldInputAfterPause,
    });

    public GamePhaseAudio Audio => Audios[Current.Step];

    public string Name => Current.NameIn(session);

    /// <summary>
    /// Constant false for every stage of the pause sequence.
    /// </summary>
    public bool IsWaitingOutDisplayFrame => false;

    /// <summary>
    /// If Run replaces Current, the new stage takes effect from the next call, not within this
    /// frame.
    /// </summary>
    public void Step(ControllerButton controllerInput, LoadedGameplay live) => Current.Run(this, controllerInput, live);

    /// <summary>
    /// A full gameplay frame still runs under the PauseDarkening owner while the screen fades out,
    /// and its save and display are published before any outcome is checked. A door or time-up seen
    /// this frame is only acted on once the fade finishes, with time-up taking priority over the
    /// door and the door over the pause screen.
    /// </summary>
    void DarkenGameplay(ControllerButton controllerInput, LoadedGameplay live)
    {
        var outcome = live.Runtime.StepFrame(controllerInput, new() { Owner = GameplayUpdateOwner.PauseDarkening }, live.Room);
        session.WriteCompletedSave(outcome, live.Runtime);
        session.display.PublishGameplay(live);
        // Running out of health takes over completely: the fade is still stepped, but door,
        // time-up and the pause screen are never considered.
        if (gameplay.RouteOutOfHealth(live.Runtime.Player.Samus, outcome.OutOfHealth))
        {
            session.StepScreenFadeOut();
            return;
        }

        var doorEntered = false;
        if (live.Room.RoomObjects.DoorContacts.EnteredDoor is { } door)
        {
            session.EnterDoor(door);
            doorEntered = true;
        }

        // Time-up is begun immediately, but the switch to its sequence waits for the fade below.
        var timeUp = outcome.StartsTimeUp;
        if (timeUp)
        {
            session.BeginTimeUp(live.Runtime);
        }

        // Returns false while the fade is unfinished, so this stage runs again next frame and may
        // record a newer door or time-up.
        if (!session.StepScreenFadeOut())
        {
            return;
        }

        // Reached only on the frame the fade-out completes.
        session.screenFade.StepEvery(1);
        if (timeUp)
        {
            session.EnterTimeUp(TimeUpGameSequence.Stage.FadingToBlack.Instance);
            return;
        }

        if (doorEntered)
        {
            session.Enter(DoorTransitionStep.BeginningTransition);
            return;
        }

        Current = Stage.Stateless.PreparingPauseScreen;
    }

    /// <summary>
    /// Takes a single frame: cancels sound effects, builds the menu from the live runtime and room,
    /// and hands that same menu instance to the FadingIn stage.
    /// </summary>
    void PreparePauseScreen(ControllerButton controllerInput, LoadedGameplay live)
    {
        live.Runtime.FrameBoundary.BeginAcceptedFrame(controllerInput);
        session.audio.QueueCancelSoundEffects(SoundRequestPriority.Normal);
        var room = live.Room.Room;
        var menu = session.Show(new PauseMenuState(new PauseMenuEntry
        {
            Samus = live.Runtime.Player.Samus,
            System = live.Runtime.System,
            Area = room.Area,
            RoomMapPosition = room.MapPosition,
            Audio = session.audio,
            GameplayHud = live.Runtime.AcceptedHud,
            MapRevealMode = session.Assists.MapReveal,
            ScreenContent = session.Artwork.ScreenContent,
            SpriteSheets = session.Artwork.SpriteSheets,
        }));
        // The pause fade starts from black; FadeIn advances it on each later frame.
        session.BeginPauseFade(DisplayBrightness.Black);
        session.display.Publish(menu);
        session.SetDisplayBrightness(session.PauseBrightness);
        Current = Stage.OnScreen.FadingIn(menu);
    }

    /// <summary>
    /// The menu animates in its FadingIn phase while brightness rises; on the frame
    /// AdvanceScreenFadeIn reports completion, that frame is still published before switching to
    /// Menu.
    /// </summary>
    void FadeIn(PauseMenuState menu, ControllerButton controllerInput, LoadedGameplay live)
    {
        live.Runtime.FrameBoundary.BeginAcceptedFrame(controllerInput);
        var completed = session.AdvanceScreenFadeIn();
        menu.AdvanceAnimations(live.Runtime.Clock.ShortCounter, PauseAnimationPhase.FadingIn);
        session.display.Publish(menu);
        session.SetDisplayBrightness(session.PauseBrightness);
        if (completed)
        {
            Current = Stage.OnScreen.Menu(menu);
        }
    }

    void RunMenu(PauseMenuState menu, ControllerButton controllerInput, LoadedGameplay live)
    {
        live.Runtime.FrameBoundary.BeginAcceptedFrame(controllerInput);
        // Pause Map observes the HUD state accepted for this frame, including
        // gameplay updates before the pause began.
        menu.SynchronizeAcceptedHud(live.Runtime.AcceptedHud);
        // Held-button repeat is updated before menu.Step so the Repeating value it reads belongs
        // to this frame.
        live.Runtime.UpdatePauseHeldButtonRepeat(3);
        // Returns true when the player asks to resume; navigation uses repeat, newly pressed and
        // held buttons plus the short clock counter.
        var resumeRequested = menu.Step(
            live.Runtime.PauseHeldButtonRepeat.Repeating,
            live.Runtime.PlayerButtons.NewlyPressed,
            live.Runtime.PlayerButtons.Current,
            live.Runtime.Clock.ShortCounter,
            live.Room.BombProjectiles);
        // The counters are updated as frozen on each menu frame.
        live.Runtime.Hud.UpdateGameplayCounters(live.Runtime.Player.Samus, live.Runtime.AudioRequests, timeIsFrozen: true);
        session.display.Publish(menu);
        // Resuming starts a fade toward full brightness and keeps the same menu for the FadingOut
        // stage.
        if (resumeRequested)
        {
            session.BeginPauseFade(DisplayBrightness.Full);
            Current = Stage.OnScreen.FadingOut(menu);
        }
    }

    /// <summary>
    /// Runs once per frame until StepScreenFadeOut reports completion, then hands over to
    /// RestoringGameplay.
    /// </summary>
    void FadeOut(PauseMenuState menu, ControllerButton controllerInput, LoadedGameplay live)
    {
        live.Runtime.FrameBoundary.BeginAcceptedFrame(controllerInput);
        // The final menu frame is the last runtime mutation for resumption;
        // the fade only presents that committed state until the pause expires.
        menu.SynchronizeAcceptedHud(live.Runtime.AcceptedHud);
        menu.AdvanceAnimations(live.Runtime.Clock.ShortCounter, PauseAnimationPhase.FadingOut);
        session.display.Publish(menu);
        if (session.StepScreenFadeOut())
        {
            Current = Stage.Stateless.RestoringGameplay;
        }
    }

    /// <summary>
    /// Takes a single frame that reapplies what the menu may have changed: beam colours, ball
    /// equipment, speed booster state and suit shade, then resumes map stations, releases the
    /// refill station hold and resumes the elevator. After that it closes the menu, starts a fade
    /// from black and shows a black frame.
    /// </summary>
    void RestoreGameplay(ControllerButton controllerInput, LoadedGameplay live)
    {
        var samus = live.Runtime.Player.Samus;
        live.Runtime.SamusPhases.ShowEquippedBeamColours(samus.EquippedBeams);
        samus.ReconcilePauseBallEquipment();
        // Passes true only when the SpeedBooster flag is set in the equipped items.
        samus.HorizontalSpeed.ReconcilePauseSpeedBoosterState(
            (samus.EquippedItems & SamusEquipmentFlags.SpeedBooster) != 0);
        SamusSuitShade.Show(live.Runtime.Player.Colours, samus.EquippedItems);
        live.Room.RoomObjects.Stations.ResumeMapStationsAfterUnpause();
        samus.Control.ReleaseRefillStationOnUnpause();
        live.Room.Enemies.Elevator.ResumeFromPause();
        live.Runtime.FrameBoundary.BeginAcceptedFrame(controllerInput);
        session.Close<PauseMenuState>();
        session.BeginPauseFade(DisplayBrightness.Black);
        session.display.PublishBlack();
        Current = Stage.Stateless.BrighteningGameplay;
    }

    /// <summary>
    /// Runs the full main gameplay update under the PauseBrightening owner each frame while the
    /// screen fades in, and enters the main gameplay phase on the frame the fade-in completes.
    /// </summary>
    void BrightenGameplay(ControllerButton controllerInput, LoadedGameplay live)
    {
        gameplay.RunMainGameplayUpdate(controllerInput, GameplayUpdateOwner.PauseBrightening, live);
        if (!session.StepScreenFadeIn())
        {
            return;
        }

        session.screenFade.StepEvery(1);
        session.Enter(session.Phases.MainGameplay);
    }

    internal abstract partial class Stage
    {
        /// <summary>
        /// Private protected, so only derived types in this assembly can be stages; here those are
        /// Stateless and OnScreen.
        /// </summary>
        private protected Stage()
        {
        }

        internal abstract PauseStep Step { get; }

        internal abstract string NameIn(FrontendSession session);

        /// <summary>
        /// Called once per frame by PauseGameSequence.Step with the owning sequence, so a stage
        /// holds no reference to it.
        /// </summary>
        internal abstract void Run(PauseGameSequence pause, ControllerButton controllerInput, LoadedGameplay live);

        internal sealed partial class Stateless : Stage
        {
            /// <summary>
            /// Holds a name function and a run delegate; the lambdas capture nothing, so the four
            /// shared instances serve every pause.
            /// </summary>
            readonly Func<FrontendSession, string> _name;
            readonly Action<PauseGameSequence, ControllerButton, LoadedGameplay> _run;

            /// <summary>
            /// Private, so the four static properties below are the only Stateless instances.
            /// </summary>
            Stateless(PauseStep step, Func<FrontendSession, string> name, Action<PauseGameSequence, ControllerButton, LoadedGameplay> run)
            {
                Step = step;
                _name = name;
                _run = run;
            }

            /// <summary>
            /// The name is computed on each query and shows the current pause brightness.
            /// </summary>
            internal static Stateless DarkeningGameplay { get; } = new(
                PauseStep.DarkeningGameplay,
                session => $"Pausing: gameplay darken ({session.PauseBrightness})",
                (pause, input, live) => pause.DarkenGameplay(input, live));

            internal static Stateless PreparingPauseScreen { get; } = new(
                PauseStep.PreparingPauseScreen,
                _ => "Pausing: load pause assets",
                (pause, input, live) => pause.PreparePauseScreen(input, live));

            internal static Stateless RestoringGameplay { get; } = new(
                PauseStep.RestoringGameplay,
                _ => "Unpausing: restore gameplay",
                (pause, input, live) => pause.RestoreGameplay(input, live));

            internal static Stateless BrighteningGameplay { get; } = new(
                PauseStep.BrighteningGameplay,
                session => $"Unpausing: gameplay brighten ({session.PauseBrightness})",
                (pause, input, live) => pause.BrightenGameplay(input, live));

            internal override PauseStep Step { get; }

            internal override string NameIn(FrontendSession session) => _name(session);

            internal override void Run(PauseGameSequence pause, ControllerButton controllerInput, LoadedGameplay live) => _run(pause, controllerInput, live);
        }

        internal sealed partial class OnScreen : Stage
        {
            /// <summary>
            /// A new OnScreen is created at each on-screen transition, but each carries the same
            /// PauseMenuState passed along from PreparePauseScreen.
            /// </summary>
            readonly Func<FrontendSession, PauseMenuState, string> _name;
            readonly Action<PauseGameSequence, PauseMenuState, ControllerButton, LoadedGameplay> _run;

            OnScreen(PauseStep step, PauseMenuState screen, Func<FrontendSession, PauseMenuState, string> name, Action<PauseGameSequence, PauseMenuState, ControllerButton, LoadedGameplay> run)
            {
                Step = step;
                Screen = Ensure.NotNull(screen, nameof(screen));
                _name = name;
                _run = run;
            }

            internal PauseMenuState Screen { get; }

            internal static OnScreen FadingIn(PauseMenuState screen) => new(
                PauseStep.FadingIn,
                screen,
                (session, _) => $"Paused: fade in ({session.PauseBrightness})",
                (pause, menu, input, live) => pause.FadeIn(menu, input, live));

            /// <summary>
            /// The name reads ScreenMode at query time, so it switches between equipment and map as
            /// the player changes screens.
            /// </summary>
            internal static OnScreen Menu(PauseMenuState screen) => new(
                PauseStep.Menu,
                screen,
                (_, menu) => menu.ScreenMode == PauseScreenMode.Equipment ? "Paused: equipment" : "Paused: map",
                (pause, menu, input, live) => pause.RunMenu(menu, input, live));

            internal static OnScreen FadingOut(PauseMenuState screen) => new(
                PauseStep.FadingOut,
                screen,
                (session, _) => $"Unpausing: fade out ({session.PauseBrightness})",
                (pause, menu, input, live) => pause.FadeOut(menu, input, live));

            internal override PauseStep Step { get; }

            internal override string NameIn(FrontendSession session) => _name(session, Screen);

            /// <summary>
            /// Passes Screen into the delegate so FadeIn, RunMenu and FadeOut act on the menu this
            /// stage was built with.
            /// </summary>
            internal override void Run(PauseGameSequence pause, ControllerButton controllerInput, LoadedGameplay live) => _run(pause, Screen, controllerInput, live);
        }
    }
}
