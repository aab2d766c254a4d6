using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Frontend.CeresCinematics;
using SuperMetroid.Core.Frontend.Ending;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Runtime;
using SuperMetroid.Core.Runtime.Attract;
using SuperMetroid.Core.Saves;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Options;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.World;
using SuperMetroid.Core.World.RoomStates;

namespace SuperMetroid.Core.Frontend;

/// <summary>
/// The frontend's play session: the running game phase and its step, the
/// shared screen fades, the audio queues, the save slots, and the live
/// gameplay runtime, all carried from screen to screen.
/// </summary>
internal sealed partial class FrontendSession : IStateGraphNode
{
    internal FrontendSession(SaveSlotStore saves, GameplayAssists assists,
        SuperMetroidGameHostServices hostServices, SharedRandom random,
        ClipAudioLibrary audioClips, GameArtwork artwork)
    {
        HostServices = Ensure.NotNull(hostServices);
        Artwork = Ensure.NotNull(artwork);
        Random = Ensure.NotNull(random);
        // A null assists argument falls back to None.
        Assists = assists ?? GameplayAssists.None;
        display = new(hostServices.GameplayFrames);
        audio = new(new SoundRequestHandshakes<SoundEffectLibrary, SoundEffectId>(SoundEffectLibraries.InQueueOrder),
            new SessionGameplaySoundState(this));
        // The soundClock field initializer has already run when the constructor body reaches this
        // line.
        audioSession = new(soundClock, audioClips);
        this.saves = Ensure.NotNull(saves);
        SelectedSaveSlot = saves.ReadSelectedSlot();
        earthquakeSoundDelay = saves.EarthquakeSoundDelayAtPowerOn();
        Demo = new(StockAttractDemoScenes.Playlist(
            saves.DetermineCompletionDemoSetUnlocked()));
        Phases = new(this);
        // Play begins stepless at the title's starting stage.
        running = new SequenceStep.Stepless(new TitleGameSequence(this, TitleGameSequence.Stage.Starting.Instance));
    }

    internal GamePhases Phases { get; }

    /// <summary>
    /// The frame loop's single mutable axis: which screen is running (`$0998`) +
    /// its within-screen step. The game data-load route and the door-transition
    /// step only exist on the matching leg (`SequenceStep.Of`).
    /// </summary>
    SequenceStep running;

    /// <summary>The phase the loop is on — <c>running</c>'s screen.</summary>
    internal IGamePhase RunningPhase => running.Phase;

    /// <summary>
    /// Throws when the running leg carries no step of this type, so LoadingRoute and
    /// DoorTransitionStep must only be read while their own phase runs.
    /// </summary>
    private TStep StepOf<TStep>() => running is SequenceStep.Of<TStep> leg
        ? leg.Step
        : throw new InvalidOperationException(
            $"The game runs {RunningPhase.State}, which has no {typeof(TStep).Name}.");

    // Session-lifetime components carried from game to game.
    public GameArtwork Artwork { get; internal set; }

    internal readonly ScreenFade screenFade = new(DisplayBrightness.Full, 0, 1);
    internal readonly CameraFractionsKeptAcrossGames cameraFractions = new();
    internal readonly FrameClock frameClock = new();
    internal readonly UnauthoredBoostCadence unauthoredBoostCadence = new();
    internal readonly SaveChoiceInputCadence saveChoiceInput = new();
    internal readonly MessageBoxPauses messageBoxPauses = new();
    internal readonly StoredExploredMaps<AreaId> storedExploredMaps = StoredExploredMapLoads.PowerOn();


    /// <summary>The selected gameplay-assist conveniences.</summary>
    public GameplayAssists Assists { get; internal set; }


    internal readonly FrontendDisplay display;
    internal readonly SaveSlotStore saves;
    internal readonly PowerOnEarthquakeSoundDelay earthquakeSoundDelay;
    internal readonly SoundAcceptanceClock<SoundEffectLibrary, SoundEffectId> soundClock =
        new(SoundEffectLibraries.InQueueOrder, SoundEffectLibrary.Samus);

    /// <summary>Queued one-frame sounds that survive gameplay reset.</summary>
    internal readonly AudioQueues audio;

    /// <summary>The session's sound ownership: clips and the start queue.</summary>
    internal readonly AudioSession audioSession;

    /// <summary>The runtime whose room-start music was last queued.</summary>
    private SuperMetroidRuntime? _startMusicQueuedForRuntime;

    /// <summary>The room-load count at which that music was queued.</summary>
    private int _startMusicQueuedForRoomLoad;

    /// <summary>The gameplay-options screen's current choice.</summary>
    internal GameplayOptionsChoice OptionsChoice { get; private set; } = GameplayOptionsChoice.Unchosen;

    /// <summary>The Ceres departure rule set under the pause beat: takeoff-flash
    /// cadence + the bulb-blink timer (fresh per destruction).</summary>
    internal CeresDepartureState CeresDeparture { get; private set; } = new();

    internal IFrontendScreen? Screen { get; private set; }

    /// <summary>Shows <paramref name="screen"/> as the running screen.</summary>
    internal T Show<T>(T screen) where T : class, IFrontendScreen
    {
        // Returns the same screen so a caller can keep it while showing it.
        Screen = Ensure.NotNull(screen);
        return screen;
    }

    /// <summary>Closes the running screen if it is a <typeparamref name="T"/>.</summary>
    internal void Close<T>() where T : IFrontendScreen
    {
        // Only a running screen of type T is closed. Any other screen stays.
        if (Screen is T)
            Screen = null;
    }

    /// <summary>The running screen as a <typeparamref name="T"/>, or null.</summary>
    internal T? ScreenAs<T>() where T : class, IFrontendScreen => Screen as T;

    /// <summary>Samus's reserve auto-recovery state.</summary>
    internal readonly SamusReserveAutoRecoveryState reserveRecovery = new();

    /// <summary>The running gameplay — the phase machine's one writer.</summary>
    internal SuperMetroidRuntime? Runtime { get; set; }

    /// <summary>Latches the gameplay-options screen's choices for the next game.</summary>
    internal void ChooseOptions(GameOptionsMenuState options)
    {
        Ensure.NotNull(options);
        OptionsChoice = new ChosenGameplayOptions(new SelectedGameplayOptions(
            options.Language, options.ControllerBindings,
            options.MoonwalkEnabled, options.IconCancelEnabled));
    }

    /// <summary>Starts a fresh Ceres departure state.</summary>
    internal void BeginCeresDeparture() => CeresDeparture = new();

    /// <summary>The running door transition's record.</summary>
    internal readonly DoorTransitionState doorTransition = new();

    /// <summary>The save slot the player chose.</summary>
    internal SaveSlot SelectedSaveSlot { get; private set; }

    /// <summary>How the selected game starts: a new file, a saved game, or a
    /// retained restart.</summary>
    private SelectedGameStart selectedStart = new SelectedGameStart.NewFile();

    /// <summary>Whether the selected game loads an existing save.</summary>
    internal bool LoadingExistingSave => selectedStart is not SelectedGameStart.NewFile;

    /// <summary>Selects <paramref name="slot"/> and loads its explored maps, or
    /// clears them for a new file.</summary>
    internal void SelectSaveSlot(SaveSlot slot, bool existing)
    {
        SelectedSaveSlot = slot;
        // Selecting a slot replaces any retained restart.
        selectedStart = existing
            ? new SelectedGameStart.SavedGame()
            : new SelectedGameStart.NewFile();
        saves.SelectSlot(slot);
        // For an existing file, the file's explored maps load first, then the live map of the
        // checkpoint's area.
        if (existing)
        {
            SuperMetroidSaveSlot saved = saves.ReadSavedSlot(slot);
            StoredExploredMapLoads.LoadFile(storedExploredMaps, saved.Progression);
            storedExploredMaps.LoadLiveMap(saved.Checkpoint.Area);
            return;
        }
        StoredExploredMapLoads.ClearForNewFile(storedExploredMaps);
    }

    /// <summary>Continues the selected slot's saved game.</summary>
    internal void ContinueSavedGame() => selectedStart = new SelectedGameStart.SavedGame();

    /// <summary>Keeps <paramref name="slot"/> for the next selected-game restart.</summary>
    internal void RetainSpacetimeRestart(SuperMetroidSaveSlot slot) =>
        selectedStart = new SelectedGameStart.SpacetimeRestart(Ensure.NotNull(slot));

    /// <summary>Drops a retained restart back to the saved game.</summary>
    internal void ForgetSpacetimeRestart()
    {
        // Only a retained restart falls back to the saved game. NewFile and SavedGame stay as they
        // are.
        if (selectedStart is SelectedGameStart.SpacetimeRestart)
            selectedStart = new SelectedGameStart.SavedGame();
    }

    // ---- in-game screens' shared state, latched through the in-game loop --------

    /// <summary>The gameplay-fade-in's fade, restarted when it starts.</summary>
    internal ScreenFade GameplayFadeIn { get; } = new(DisplayBrightness.Black, 1, 1);

    /// <summary>The to-black fades of Samus's death and the escape, each
    /// restarted where its screen/sequence opens.</summary>
    internal ScreenFade DeathFade { get; } = new(DisplayBrightness.Full);
    internal ScreenFade EscapeFade { get; } = new(DisplayBrightness.Full);

    internal GameLoadingWait GameLoading { get; } = new();

    /// <summary>The downwards elevator wait.</summary>
    internal DownwardsElevatorWait DownwardsElevator { get; } = new();

    /// <summary>Where the running gameplay fade-in lands.</summary>
    internal GameplayFadeTarget GameplayFadeTarget { get; private set; }

    /// <summary>The shared screen fade's current level.</summary>
    internal DisplayBrightness PauseBrightness => screenFade.Level;

    internal bool AdvanceScreenFadeIn() => screenFade.Brighten();

    /// <summary>Steps the fade in one frame — subject to its delay cadence —
    /// and applies the new level to the display.</summary>
    internal bool StepScreenFadeIn()
    {
        bool extinguished = AdvanceScreenFadeIn();
        // The level is applied to the display every step, even when the fade did not change it.
        SetDisplayBrightness(screenFade.Level);
        return extinguished;
    }

    /// <summary>Steps the fade out one frame and applies the new level to the display.</summary>
    internal bool StepScreenFadeOut()
    {
        // Returns the fade's own result. The display gets the new level either way.
        bool extinguished = screenFade.Darken();
        SetDisplayBrightness(screenFade.Level);
        return extinguished;
    }

    /// <summary>Records full brightness on the shared screen fade.</summary>
    internal void RecordFullBrightness() => screenFade.Show(DisplayBrightness.Full);

    /// <summary>The last state-owned ambience sent to the audio queues.</summary>
    internal RoomStateSettings? LastAudioRoomState { get; set; }

    /// <summary>Forgets the last queued room ambience so the next pass sends
    /// it again.</summary>
    internal void ForgetQueuedAudio() => LastAudioRoomState = null;

    /// <summary>Raised whenever an operation writes or clears a save slot, so
    /// the UI can reread the save list. Not saved state.</summary>
    [field: NonSerialized]
    internal event Action? SavesChanged;

    /// <summary>Announces a save-list change to the UI — see `SavesChanged`.</summary>
    internal void RaiseSavesChanged() => SavesChanged?.Invoke();

    /// <summary>The running screen's retail game state — one frame's value.</summary>
    public SuperMetroidGameState GameState => RunningPhase.State;

    /// <summary>The running loading leg's data-load route. Only read on a frame
    /// whose phase is `LoadingGame`, which implies the matching leg.</summary>
    internal GameDataLoadRoute LoadingRoute => StepOf<GameDataLoadRoute>();

    /// <summary>The running door transition's step. Only read on a frame whose
    /// phase is `DoorTransition`, which implies the matching leg.</summary>
    internal DoorTransitionStep DoorTransitionStep => StepOf<DoorTransitionStep>();

    /// <summary>Whether the running game is crossing a room boundary through
    /// its door transition.</summary>
    internal bool TransitioningThroughDoor =>
        RunningPhase == Phases.DoorTransition
        && DoorTransitionStep == DoorTransitionStep.Transitioning;

    /// <summary>Begins the next screen. The loading and door-transition phases
    /// start on their first step; every other phase is stepless.</summary>
    internal void Enter(IGamePhase phase)
    {
        Ensure.NotNull(phase);
        // The phase objects are matched by reference. Entering LoadingGame here always starts on
        // the SelectedGame route. To start on another route, use Enter(GameDataLoadRoute).
        running = ReferenceEquals(phase, Phases.LoadingGame)
            ? new SequenceStep.Of<GameDataLoadRoute>(phase, GameDataLoadRoute.SelectedGame)
            : ReferenceEquals(phase, Phases.DoorTransition)
                ? new SequenceStep.Of<DoorTransitionStep>(phase, DoorTransitionStep.EnteringDoor)
                : new SequenceStep.Stepless(phase);
    }

    /// <summary>Enters <paramref name="stage"/>'s title sequence.</summary>
    internal void EnterTitle(TitleGameSequence.Stage stage) =>
        Enter(new TitleGameSequence(this, stage));

    /// <summary>Enters <paramref name="stage"/>'s file-select sequence.</summary>
    internal void EnterFileSelect(FileSelectGameSequence.Stage stage) =>
        Enter(new FileSelectGameSequence(this, stage));

    /// <summary>Enters the intro cinematic screen with <paramref name="intro"/>.</summary>
    internal void EnterIntro(IntroCinematicState intro) => Enter(new IntroCinematicGamePhase(this, intro));

    /// <summary>Enters <paramref name="stage"/>'s pause sequence over gameplay.</summary>
    internal void EnterPause(PauseGameSequence.Stage stage) =>
        Enter(new PauseGameSequence(this, Phases.Gameplay, stage));

    /// <summary>Enters <paramref name="stage"/>'s death sequence.</summary>
    internal void EnterDeath(DeathGameSequence.Stage stage) =>
        Enter(new DeathGameSequence(this, stage));

    /// <summary>Enters <paramref name="stage"/>'s time-up sequence over gameplay.</summary>
    internal void EnterTimeUp(TimeUpGameSequence.Stage stage) =>
        Enter(new TimeUpGameSequence(this, Phases.Gameplay, stage));

    /// <summary>Enters the ending credits with <paramref name="credits"/>.</summary>
    internal void EnterCredits(EndingCreditsState credits) =>
        Enter(new EndingCreditsGamePhase(this, credits));

    /// <summary>Begins the game-data-loading leg on route
    /// <paramref name="route"/>.</summary>
    internal void Enter(GameDataLoadRoute route) =>
        running = new SequenceStep.Of<GameDataLoadRoute>(Phases.LoadingGame, route);

    /// <summary>Begins the door transition through <paramref name="door"/> in its
    /// starting step and wires its record.</summary>
    internal void EnterDoor(DoorDefinition door)
    {
        // The step is set first. Enter(DoorTransitionStep) only replaces the running leg, so the
        // door record is wired separately afterwards.
        Enter(DoorTransitionStep.EnteringDoor);
        doorTransition.Enter(door);
    }

    /// <summary>Begins the door-transition leg at <paramref name="step"/>.</summary>
    internal void Enter(DoorTransitionStep step) =>
        running = new SequenceStep.Of<DoorTransitionStep>(Phases.DoorTransition, step);

    /// <summary>Hands over to the Ceres destruction cinematic: shows its screen
    /// and enters its sequence with <paramref name="outcome"/>.</summary>
    internal void BeginCeresDestruction(
        CeresDestructionOutcome outcome, SuperMetroidRuntime gameplayRuntime)
    {
        Ensure.NotNull(gameplayRuntime);
        var destruction = Show(new CeresDestructionCinematicState(
            audio, Artwork.ScreenContent.PowerBombGlowColors,
            Artwork.IntroCinematicArt, Artwork.SpriteSheets, outcome,
            gameplayRuntime.Language));
        Enter(new CeresDestructionGameSequence(this, destruction, outcome));
    }

    internal SuperMetroidGameHostServices HostServices { get; }
    internal IRoomLoadProgress RoomLoadProgress => HostServices.RoomLoadProgress;

    /// <summary>
    /// Collects only frontend-owned music/SFX requests: a changed room state's
    /// music (only its data set during a door transition), the room's start
    /// music once per room load, and the message boxes' sounds. Attract demos
    /// collect nothing.
    /// </summary>
    internal void CollectFrontendAudioRequests()
    {
        // Attract demos return before anything is recorded, so LastAudioRoomState and the
        // start-music pair stay as they were before the demo.
        if (Runtime?.AttractDemo.IsAttractDemo == true)
            return;
        RoomStateSettings? liveRoomState = Runtime?.Room.ActiveRoom?.State;
        // A room state equal to the last one sent queues nothing. The state is recorded even when
        // only its data set went out during a door transition, so this method does not queue that
        // state's full music afterwards.
        if (liveRoomState is not null && liveRoomState != LastAudioRoomState)
        {
            if (TransitioningThroughDoor)
                audio.QueueRoomMusicData(liveRoomState.Music.DataSet);
            else
                audio.QueueRoomMusic(liveRoomState.Music);
            LastAudioRoomState = liveRoomState;
        }
        if (Runtime?.Room.Scope is { } audioScope)
        {
            RoomEnemySystem enemies = audioScope.Enemies;
            // Start music is queued once per pair of runtime and room-load count. A new runtime
            // queues it even at the same count. For example, if runtime A queued at load 3, later
            // frames at load 3 skip it, and load 4 queues it again.
            if (!ReferenceEquals(Runtime, _startMusicQueuedForRuntime)
                || Runtime.Room.RoomsLoaded != _startMusicQueuedForRoomLoad)
            {
                // An empty start-music list queues nothing, but the pair is still recorded, so
                // this room load is not checked again.
                for (int i = 0; i < enemies.Audio.RoomStartMusic.Length; i++)
                    audio.QueueMusic(enemies.Audio.RoomStartMusic[i]);
                _startMusicQueuedForRuntime = Runtime;
                _startMusicQueuedForRoomLoad = Runtime.Room.RoomsLoaded;
            }
        }
        // Message-box sounds are collected even when the room has no scope.
        if (Runtime is not null)
            foreach (SoundRequest sound in Runtime.MessageBoxes.TakeSounds())
                audio.QueueSound(sound);
    }

    /// <summary>Begins the Zebes-escape fade and enters the ending phase.</summary>
    internal void BeginZebesEscapeFade()
    {
        // The escape fade is restarted before Ending is entered, so the phase opens at full
        // brightness.
        EscapeFade.Restart(DisplayBrightness.Full, 0);
        Enter(Phases.Ending);
    }

    /// <summary>Begins the time-up whiteout from `live`'s current frame,
    /// reusing the runtime's running fade or starting a white one.</summary>
    internal void BeginTimeUp(SuperMetroidRuntime live)
    {
        Ensure.NotNull(live);
        // A fade already underway keeps its colour and progress. A white fade starts only when
        // none is running.
        var fade = live.FadeOut.Running
            ?? live.FadeOut.Begin(RgbColor.White, 9, GameplayFadeSpares.Nothing);
        EnterTimeUp(new TimeUpGameSequence.Stage.WhiteningOut(fade));
    }

    /// <summary>Begins the death screen's final black-out: restarts the death
    /// fade at black, enters that death stage, and publishes a black frame.</summary>
    internal void BeginBlackDeathBlackOut()
    {
        // The death fade is set to black before the stage is entered, and a black frame is
        // published after it.
        DeathFade.Restart(DisplayBrightness.Black, 0);
        EnterDeath(DeathGameSequence.Stage.Stateless.FinalBlackOut);
        display.PublishBlack();
    }

    internal void SetDisplayBrightness(DisplayBrightness brightness)
    {
        // Any direct brightness set is also recorded on the shared fade, so later fade steps
        // continue from this level.
        screenFade.Show(brightness);
        display.SetBrightness(brightness);
    }

    /// <summary>Restarts the shared screen fade at
    /// <paramref name="initialBrightness"/> on a one-frame cadence.</summary>
    internal void BeginPauseFade(DisplayBrightness initialBrightness) =>
        screenFade.Restart(initialBrightness, 1);

    /// <summary>Creates the gameplay runtime for <paramref name="purpose"/>,
    /// handing it the session's carried-over state, and makes it the live
    /// runtime. Attract demos get no assists and no selected options.</summary>
    internal SuperMetroidRuntime CreateGameplayRuntime(GameplayRuntimePurpose purpose)
    {
        // The previous runtime leaves its camera fractions before the next one
        // takes them over.
        Runtime?.LeaveCameraFractions();
        // Attract demos get no assists and no selected options.
        bool attract = purpose == GameplayRuntimePurpose.AttractDemo;
        var context = new GameplayRuntimeStart
        {
            Purpose = purpose,
            Assists = attract ? GameplayAssists.None : Assists,
            Carryover = new()
            {
                Clock = frameClock,
                GameState = new()
                {
                    Random = Random,
                    EarthquakeSoundDelay = earthquakeSoundDelay,
                    StoredExploredMaps = storedExploredMaps,
                },
                Compatibility = new()
                {
                    UnauthoredBoostCadence = unauthoredBoostCadence,
                    SaveChoiceInput = saveChoiceInput,
                    MessageBoxPauses = messageBoxPauses,
                    CameraFractions = cameraFractions,
                },
                Audio = audio,
            },
            Artwork = Artwork,
            Selected = attract ? null : OptionsChoice.StartingOptions,
        };
        // The new runtime becomes the live one even if the caller ignores the return value.
        return Runtime = GameplayRuntimeFactory.Create(context);
    }

    /// <summary>Copies the gameplay-options screen's chosen controls onto the
    /// selected runtime, if options were chosen.</summary>
    internal void ApplySelectedGameOptions(SuperMetroidRuntime selected)
    {
        Ensure.NotNull(selected);
        if (OptionsChoice is not ChosenGameplayOptions options) return;
        selected.Options.ControllerBindings = options.Options.ControllerBindings;
        selected.Options.MoonwalkEnabled = options.Options.MoonwalkEnabled;
        selected.Options.IconCancelEnabled = options.Options.IconCancelEnabled;
    }

    /// <summary>Initializes the selected runtime's HUD from a saved game's
    /// inventory.</summary>
    internal static void InitializeSelectedGameHud(
        SuperMetroidSaveSlot slot, SuperMetroidRuntime selected)
    {
        Ensure.NotNull(selected).HudSetup.InitializeHud(SavedGameHud(slot));
    }

    /// <summary>A saved game's HUD: its restored energy, ammunition, equipment
    /// and reserve, with the beam icon lit.</summary>
    private static HudSnapshot SavedGameHud(SuperMetroidSaveSlot slot)
    {
        SamusInventory inventory = slot.Inventory;
        return new HudSnapshot(
            inventory.Health, inventory.MaxHealth,
            inventory.Missiles, inventory.MaxMissiles,
            inventory.SuperMissiles, inventory.MaxSuperMissiles,
            inventory.PowerBombs, inventory.MaxPowerBombs,
            inventory.EquippedItems, HudItem.Beam,
            inventory.ReserveEnergy, inventory.ReserveMode);
    }

    /// <summary>Shows <paramref name="hud"/> while the selected game loads.</summary>
    private static void ShowLoadingHud(SuperMetroidRuntime selected, HudSnapshot hud)
    {
        selected.HudSetup.InitializeHud(hud);
        selected.FrameBoundary.PublishWhileLoading();
    }

    /// <summary>Loads the starting Ceres room, seeds Samus's start there, and
    /// returns the live Samus.</summary>
    private static SamusState LoadCeresElevator(SuperMetroidRuntime selected)
    {
        // The starting room is initialized before Samus's start is seeded in it.
        selected.RoomLoader.InitializeCeresStartSamus(selected.RoomLoader.InitializeStartingCeresRoom());
        return selected.Player.Samus;
    }

    /// <summary>Grants the assists' loadout to restored Samus, then selects
    /// her beam.</summary>
    private static void EquipRestoredSamus(
        SuperMetroidRuntime selected, SamusState samus)
    {
        // The assists' loadout is granted before the beam is selected, so the selection sees the
        // full loadout.
        selected.Assists.GrantLoadoutToRestoredSamus(samus);
        samus.SelectBeam();
    }

    /// <summary>Saves the Ceres arrival checkpoint to the selected slot.</summary>
    private void SaveCeresArrival(SuperMetroidRuntime selected)
    {
        AutomaticCheckpointSaver.SaveCeresArrival(saves, selected, SelectedSaveSlot);
        RaiseSavesChanged();
    }

    /// <summary>The selected-game setup. A retained restart and a new file start
    /// at the Ceres elevator and save there; a saved game either resumes at the
    /// Ceres elevator or loads its saved room and schedules the fanfare and the
    /// room's music. Returns false only when a saved game resumes in its saved
    /// room.</summary>
    internal bool SetupSelectedGame()
    {
        SuperMetroidRuntime selected = CreateGameplayRuntime(GameplayRuntimePurpose.SelectedGame);
        if (selectedStart is SelectedGameStart.SpacetimeRestart restart)
        {
            SuperMetroidSaveSlot saved = restart.Slot;
            // The loading HUD shows zero missiles to match the inventory that
            // RestoreSpacetimeRestartInventory restores with its missiles cleared.
            ShowLoadingHud(selected, SavedGameHud(saved) with { Missiles = 0, MaxMissiles = 0 });
            SamusState samus = LoadCeresElevator(selected);
            // The saved inventory is applied to the Samus that the Ceres load returns. The
            // assists' loadout and the beam choice come after, on top of it.
            RestoreSpacetimeRestartInventory(samus, saved);
            EquipRestoredSamus(selected, samus);
            SaveCeresArrival(selected);
            // The retained restart is used up here. The next setup starts a new file unless a
            // restart is retained again.
            selectedStart = new SelectedGameStart.NewFile();
            return true;
        }
        if (selectedStart is SelectedGameStart.SavedGame)
        {
            // The slot is read again from the store here, not taken from what SelectSaveSlot read.
            SuperMetroidSaveSlot saved = saves.ReadSavedSlot(SelectedSaveSlot);
            ShowLoadingHud(selected, SavedGameHud(saved));
            if (saved.StartupRoute == SaveStartupRoute
                .CeresElevatorArrival)
            {
                // The saved player state is restored before the Ceres room loads. The slot's
                // values are applied to Samus after it.
                selected.RoomLoader.RestoreSavedPlayerState(saved);
                SamusState samus = LoadCeresElevator(selected);
                saved.ApplyTo(samus);
                EquipRestoredSamus(selected, samus);
                // The saved-game paths copy the chosen controls onto the loaded runtime here.
                ApplySelectedGameOptions(selected);
                return true;
            }
            var room = selected.RoomLoader.InitializeSavedGame(saved);
            ApplySelectedGameOptions(selected);
            RoomStateSettings savedRoomState = room.Room.State;
            // Only the music data set is queued now. The fanfare and the room track follow on
            // their delays. Recording the state stops CollectFrontendAudioRequests from queuing
            // this room's music again straight away.
            audio.QueueRoomMusicData(savedRoomState.Music.DataSet);
            audio.ScheduleMusic(MusicRequest.SelectTrack(MusicTrack.SamusFanfare),
                SavedGameAppearanceMusicDefinitions.FanfareDelay);
            audio.ScheduleRoomTrack(savedRoomState.Music.Track,
                SavedGameAppearanceMusicDefinitions.RoomTrackDelay);
            LastAudioRoomState = savedRoomState;
            return false;
        }
        // A new file starts from the stock new-game HUD, reads no slot, and writes its Ceres
        // arrival over the selected slot.
        ShowLoadingHud(selected, HudSnapshot.NewGame);
        LoadCeresElevator(selected);
        SaveCeresArrival(selected);
        return true;
    }

    /// <summary>Begins the gameplay-fade-in phase with its fade restarted.</summary>
    internal void BeginGameplayFadeIn(GameplayFadeTarget target)
    {
        // The fade-in always restarts from black, and its target is set before the phase is
        // entered.
        GameplayFadeIn.Restart(DisplayBrightness.Black, 1);
        GameplayFadeTarget = target;
        Enter(Phases.GameplayFadeIn);
    }

    /// <summary>The last frame of the gameplay fade-in: back to main gameplay
    /// at full brightness.</summary>
    internal void FinishGameplayFadeIn()
    {
        Enter(Phases.MainGameplay);
        // The fade target resets to Gameplay once the fade-in lands.
        GameplayFadeTarget = GameplayFadeTarget.Gameplay;
        // The shared fade returns to a one-frame cadence before full brightness is recorded.
        screenFade.StepEvery(1);
        RecordFullBrightness();
    }

    /// <summary>
    /// Writes a completed save-station save to the selected slot; a frame
    /// without a completed save writes nothing.
    /// </summary>
    internal void WriteCompletedSave(RuntimeFrameOutcome outcome, SuperMetroidRuntime saved)
    {
        Ensure.NotNull(saved);
        // A frame without a completed save writes nothing and raises no event.
        if (outcome.CompletedSave is not { } request) return;

        // The snapshot is taken at the station named by the request.
        saves.SaveSlot(SelectedSaveSlot, saved.SaveSnapshotAt(request.Station));
        RaiseSavesChanged();
    }

    internal void HandleGunshipLandingSave(LoadedGameplay live)
    {
        Ensure.NotNull(live);
        // The event is raised only when the landing save actually wrote the slot.
        if (!AutomaticCheckpointSaver.TrySaveGunshipLanding(
                saves, live.Runtime, live.Room, SelectedSaveSlot)) return;
        RaiseSavesChanged();
    }

    /// <summary>The attract-demo playlist schedule.</summary>
    internal AttractDemoSchedule Demo { get; }

    internal bool ResumesGameLoadingWait => GameLoading.Resumes;

    /// <summary>The shared random source (`FrameCounter`/`GenerateRandomNumber`).</summary>
    internal SharedRandom Random { get; }

    /// <summary>Applies a retained save to Samus with her missiles cleared.</summary>
    internal static void RestoreSpacetimeRestartInventory(
        SamusState samus, SuperMetroidSaveSlot slot)
    {
        Ensure.NotNull(samus);
        Ensure.NotNull(slot);
        slot.ApplyTo(samus);
        // The missiles are cleared after ApplyTo, so the saved missile counts never survive a
        // restart. Swapping the order would undo the clear.
        samus.Missiles = 0;
        samus.MaxMissiles = 0;
    }

    /// <summary>Drops the live runtime.</summary>
    internal void DiscardRuntime() => Runtime = null;

    /// <summary>Drops the live runtime at a game-over/retry boundary, after it
    /// leaves its camera fractions.</summary>
    internal void ReleaseRuntime()
    {
        // The runtime gives up its camera fractions before it is dropped, so the next runtime can
        // take them over.
        Runtime?.LeaveCameraFractions();
        Runtime = null;
    }
}
