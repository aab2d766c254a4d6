/*
 * Runs the intro cinematic one frame per Step call and composes what each frame shows. Step
 * latches the controller and advances the stage held in step, whose cases wait on music queues,
 * timers, fades, crossfades, page input or a scene's NextPageRequested. It then steps whichever
 * scenes are live: narration, Mother Brain flashback, baby discovery, scientist cutscene. Setup
 * methods build each scene and a new crossfade before switching step. AdvanceCrossfade stores the
 * frame's crossfadeTick for scenes stepped later. ComposeScene picks layers from illustration and
 * the live scene, and BindArtwork rebinds only changed artwork.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// The intro cinematic: narration pages turned by button press, crossfaded into the Mother Brain
/// flashback, the baby Metroid's discovery and the laboratory scenes, then the Ceres flight.
/// </summary>
public sealed partial class IntroCinematicState : IFrontendScreen, IStateGraphNode
{
    /// <summary>
    /// Rebuilt from the scene sheets whenever they change, in the constructor and in
    /// BindSpriteSheets; only the flashback projectile drawing reads it.
    /// </summary>
    ProjectileSheets projectileSheets;

    /// <summary>
    /// A caller must set these required init members in the object initializer, and the reading
    /// constructor sets them from the stream. Random feeds the flashback's demo movement, Samus
    /// animation, SharedGameState and the baby discovery.
    /// </summary>
    public required SharedRandom Random { get; init; }
    public required UnauthoredBoostCadence UnauthoredBoostCadence { get; init; }

    /// <summary>
    /// Assigning this directly skips the Ceres flight rebind that BindCharacterArtwork performs.
    /// </summary>
    internal IntroCinematicArtwork CharacterArtwork { get; set; }
    /// <summary>
    /// The field is readonly, but the binding is shared. The constructor hands this same object to
    /// both projectile systems and the flashback Samus. BindArtwork, BindSpriteSheets and
    /// BindSamusBodyArtwork change its members in place, so those changes reach the systems without
    /// rebuilding them.
    /// </summary>
    readonly SamusArtworkBinding flashbackSamusArtwork;
    /// <summary>
    /// Starts with the intro suit and beam shades. SamusHurtFlash updates it each flashback frame,
    /// and FlashbackDraws shades every published sprite with it.
    /// </summary>
    readonly SamusColours flashbackSamusColours = IntroSamusColours();
    IntroNarrationPresentation narrationPresentation;

    internal const int GameplayFlashbackVerticalScroll = 8;
    readonly AudioQueues audio;
    /// <summary>
    /// One scratch collector reused by every Prepare…Sprites method. Each call begins and finishes
    /// a frame on it and copies its draws out, so nothing carries over between calls.
    /// </summary>
    internal readonly ScreenSprites screenSprites;
    /// <summary>
    /// Reset at the Mother Brain flashback and baby discovery setups, so shots from one scene do
    /// not reach the next.
    /// </summary>
    internal readonly SamusProjectileSystem flashbackProjectiles;
    readonly SamusOverreadServices samusOverreads;
    readonly ShellFragmentFallPastCurve shellFallPastCurve;
    readonly SamusBombProjectileSystem flashbackBombProjectiles;
    readonly GameplaySoundRequests flashbackAudioRequests;
    readonly IntroJapaneseSubtitles subtitles;
    /// <summary>
    /// Selects which illustrated scene ComposeScene draws. Each setup sets it, and it is cleared
    /// when a crossfade back to a text page ends.
    /// </summary>
    IntroIllustration? illustration;
    /// <summary>
    /// Hidden stops both stepping and drawing the flashback Samus. StepMotherBrainFlashbackActors
    /// sets it once Mother Brain is no longer visible, and only a new flashback setup sets it back.
    /// </summary>
    IntroSamusDisplay flashbackSamusDisplay;
    /// <summary>
    /// Cleared at the start of every Step and set only by AdvanceCrossfade, so it is non-null only
    /// on frames where a crossfade case ran.
    /// </summary>
    IntroCrossfadeTick? crossfadeTick;
    /// <summary>
    /// Incremented once per Step before the step switch, so the first Step passes 1 to everything
    /// that takes a frame counter.
    /// </summary>
    int frameCounter;
    /// <summary>
    /// Current stage of the cinematic. Each IntroCinematicStep subtype is a case of the switch in
    /// Step, and several carry the narration actors or scene they need.
    /// </summary>
    IntroCinematicStep step;

    /// <summary>
    /// Rebinds each artwork part only when its reference differs from the previous artwork. For
    /// example, swapping only the sprite sheets runs BindSpriteSheets alone and leaves the
    /// narration, character and body bindings untouched.
    /// </summary>
    void IFrontendScreen.BindArtwork(GameArtwork previous, GameArtwork artwork)
    {
        Ensure.NotNull(previous);
        Ensure.NotNull(artwork);
        if (!ReferenceEquals(previous.ScreenContent, artwork.ScreenContent))
            NarrationPresentation = artwork.ScreenContent.IntroNarration;
        if (!ReferenceEquals(previous.IntroCinematicArt, artwork.IntroCinematicArt))
            BindCharacterArtwork(artwork.IntroCinematicArt);
        if (!ReferenceEquals(previous.SamusBodyArt, artwork.SamusBodyArt))
            BindSamusBodyArtwork(artwork.SamusBodyArt);
        if (!ReferenceEquals(previous.ProjectileFrameBindings, artwork.ProjectileFrameBindings))
            flashbackSamusArtwork.ProjectileFrames = artwork.ProjectileFrameBindings;
        if (!ReferenceEquals(previous.SpriteSheets, artwork.SpriteSheets))
            BindSpriteSheets(artwork.SpriteSheets);
    }

    /// <summary>
    /// Keeps SceneSheets, the derived projectile sheets, the flashback Samus binding and any live
    /// Ceres flight on the same sheet set.
    /// </summary>
    internal void BindSpriteSheets(InstalledSpriteSheets sheets)
    {
        SceneSheets = Ensure.NotNull(sheets);
        projectileSheets = ProjectileSheets.IntroFlashbacks(sheets);
        // One source, so the flashback Samus and her shots cannot be dressed from two sheets.
        flashbackSamusArtwork.Sheets = sheets;
        CurrentCeresFlight?.BindSheets(sheets);
    }

    /// <summary>
    /// Builds a new wrapper on each call, taking the crossfade's actor shading at that moment, so
    /// draws follow whichever crossfade the latest setup installed.
    /// </summary>
    CinematicSpriteSheet IntroSprites(CinematicSpriteFamily family) =>
        new(SceneSheets.Get(SpriteSheetId.IntroSprites), family, crossfade.ActorShading);

    /// <summary>
    /// The arm cannon art is taken from the same body artwork, so the two cannot come from
    /// different sets.
    /// </summary>
    public void BindSamusBodyArtwork(InstalledSamusBodyArtwork value)
    {
        flashbackSamusArtwork.Body = Ensure.NotNull(value);
        flashbackSamusArtwork.ArmCannon = value.ArmCannon;
    }

    /// <summary>
    /// The narration presentation. The setter rebinds the live narration.
    /// </summary>
    public required IntroNarrationPresentation NarrationPresentation
    {
        get => narrationPresentation;
        set
        {
            narrationPresentation = Ensure.NotNull(value);
            // CurrentNarration is null until SetupFirstIllustratedPage runs, so earlier
            // assignments only store the value.
            CurrentNarration?.BindNarration(value);
        }
    }

    /// <summary>
    /// Keeps the character artwork and the live Ceres flight's artwork in step. A flight created
    /// later takes CharacterArtwork.CeresFlight when the fade-out ends.
    /// </summary>
    internal void BindCharacterArtwork(IntroCinematicArtwork value)
    {
        CharacterArtwork = Ensure.NotNull(value);
        CurrentCeresFlight?.BindArtwork(value.CeresFlight);
    }

    /// <summary>
    /// The narration actors of the illustrated pages, set once the first page is set up.
    /// </summary>
    internal IntroNarrationActors? CurrentNarration { get; private set; }

    /// <summary>
    /// Shared text buffer: the narration actors write into it, crossfade ends and the first page
    /// setup clear it, and ComposeScene draws it as the text layer.
    /// </summary>
    internal readonly IntroNarrationText narrationText = new();
    /// <summary>
    /// Set by the flashback setup and cleared when the baby discovery takes over its Samus. While
    /// it is non-null, Step steps its actors every frame, crossfades included.
    /// </summary>
    internal IntroMotherBrainFlashback? MotherBrainFlashback { get; set; }
    /// <summary>
    /// Set by the discovery setup and cleared by the delivery setup.
    /// </summary>
    internal IntroBabyDiscoveryState? CurrentBabyDiscovery { get; set; }
    /// <summary>
    /// Replaced by the delivery and examination setups and cleared when the final page starts.
    /// </summary>
    internal IntroScientistCutsceneState? CurrentScientistCutscene { get; private set; }
    internal IntroCeresFlightState? CurrentCeresFlight { get; private set; }

    /// <summary>
    /// Latched once per Step. Its NewlyPressed buttons drive page turns and the narration actors.
    /// </summary>
    readonly ControllerInputState controller = new();
    /// <summary>
    /// Replaced by each setup; the default instance shades the first card before any setup has run.
    /// </summary>
    IntroCrossfade crossfade = new();
    /// <summary>
    /// Replaced with a fresh screen system when the Mother Brain flashback hands back to a text
    /// page.
    /// </summary>
    internal ColourEffectSystem ColourEffects { get; set; } = ColourEffectSystem.ForScreen();
    /// <summary>
    /// Starts black, so the first narration card fades in from black.
    /// </summary>
    readonly ScreenFade fade = new(DisplayBrightness.Black);
    InstalledSpriteSheets SceneSheets { get; set; } = null!;
    /// <summary>
    /// Starts ended; the hold stages replace it with a fresh countdown.
    /// </summary>
    UpdateCountdown timer = UpdateCountdown.Ended();

    /// <summary>
    /// Builds the flashback's projectile, bomb and sound systems around the given Samus artwork
    /// binding and audio queues. SceneSheets and projectileSheets both start from the binding's
    /// sheets, the same pairing BindSpriteSheets maintains later. The cinematic starts at the
    /// Initial step.
    /// </summary>
    public IntroCinematicState(
        IntroCinematicOverreads overreads,
        AudioQueues audio,
        SamusArtworkBinding samusArtwork,
        IntroCinematicArtwork characterArtwork,
        TextLanguage language)
    {
        flashbackSamusArtwork = Ensure.NotNull(samusArtwork);
        SceneSheets = samusArtwork.Sheets;
        projectileSheets = ProjectileSheets.IntroFlashbacks(samusArtwork.Sheets);
        Ensure.NotNull(overreads);
        samusOverreads = Ensure.NotNull(overreads.Samus);
        shellFallPastCurve = Ensure.NotNull(overreads.ShellFall);
        // Sound requests from the flashback reach the audio queues only through
        // CinematicSoundQueues.
        flashbackAudioRequests = new GameplaySoundRequests(
            new CinematicSoundQueues(Ensure.NotNull(audio)));
        flashbackBombProjectiles = new SamusBombProjectileSystem(flashbackAudioRequests, samusArtwork);
        // The projectile system gets fresh charge, shot-count and earthquake state per instance.
        // Its Charge is later handed to the flashback Samus.
        flashbackProjectiles = new SamusProjectileSystem(
            flashbackAudioRequests,
            new BeamChargeState(),
            samusOverreads,
            new LeftBeamStartFromLastShot(5),
            new SamusShotCount(),
            samusArtwork,
            new RoomEarthquake());
        subtitles = new IntroJapaneseSubtitles(language);
        this.audio = Ensure.NotNull(audio);
        CharacterArtwork = Ensure.NotNull(characterArtwork);
        screenSprites = new ScreenSprites();
        step = new IntroCinematicStep.Initial();
    }

    public IntroCinematicPhase Phase => step.Phase;
    /// <summary>
    /// The narration page currently shown.
    /// </summary>
    internal IntroNarrationPageId Page { get; set; }

    /// <summary>
    /// False until the fade-out ends and creates the Ceres flight.
    /// </summary>
    public bool CeresFlightFinished => CurrentCeresFlight?.Finished ?? false;

    /// <summary>
    /// Advances one frame. The impact audio frame begins, input is latched and the flashback's
    /// explosions are noted before anything moves. The switch then advances at most one stage.
    /// Afterwards the live scenes step, reading any crossfade tick the switch set.
    /// </summary>
    public void Step(ControllerButton controllerInput)
    {
        flashbackProjectiles.ImpactAudio.BeginImpactAudioFrame(ImpactAudioContext.Cinematic);
        controller.Latch(controllerInput);
        // Captured before the switch, so explosions spawned by a missile hit during this frame are
        // first stepped on the next frame.
        bool flashbackExplosionsExistedAtFrameStart = MotherBrainFlashback?.Explosions is not null;
        frameCounter++;
        crossfadeTick = null;

        switch (step)
        {
            // Each music handoff stops the track, loads a data set and waits for the queue to
            // drain before moving on.
            case IntroCinematicStep.Initial:
                audio.QueueMusic(MusicRequest.Stop);
                audio.QueueMusic(MusicRequest.LoadDataSet(MusicDataSet.LastMetroidInCaptivity));
                step = new IntroCinematicStep.WaitForInitialMusicQueue();
                break;
            case IntroCinematicStep.WaitForInitialMusicQueue:
                if (!MusicQueueFinished())
                    break;
                step = new IntroCinematicStep.FadeInFirstNarration();
                // The fade is set to step every 2 frames before the brighten or darken loop
                // starts.
                fade.StepEvery(2);
                break;
            case IntroCinematicStep.FadeInFirstNarration:
                if (!fade.Brighten())
                    break;
                step = new IntroCinematicStep.LastMetroidIsInCaptivity();
                // The first narration card is held by countdowns of 60, then 200, then 240
                // updates, with the music changes between them.
                timer = UpdateCountdown.For(60);
                break;
            case IntroCinematicStep.LastMetroidIsInCaptivity:
                if (!timer.Step())
                    break;
                audio.QueueMusic(MusicRequest.SelectTrack(MusicTrack.LastMetroidInCaptivity));
                step = new IntroCinematicStep.GalaxyIsAtPeace();
                timer = UpdateCountdown.For(200);
                break;
            case IntroCinematicStep.GalaxyIsAtPeace:
                if (!timer.Step())
                    break;
                audio.QueueMusic(MusicRequest.Stop);
                audio.QueueMusic(MusicRequest.LoadDataSet(MusicDataSet.GalaxyAtPeace));
                // The track is scheduled with SceneTrackDelay instead of being selected
                // immediately after the data set load.
                audio.ScheduleMusic(
                    MusicRequest.SelectTrack(MusicTrack.GalaxyAtPeace),
                    IntroCinematicDefinitions.Music.SceneTrackDelay);
                step = new IntroCinematicStep.WaitForSecondMusicQueue();
                break;
            case IntroCinematicStep.WaitForSecondMusicQueue:
                if (!MusicQueueFinished())
                    break;
                step = new IntroCinematicStep.HoldFirstNarration();
                timer = UpdateCountdown.For(240);
                break;
            case IntroCinematicStep.HoldFirstNarration:
                if (!timer.Step())
                    break;
                step = new IntroCinematicStep.FadeOutFirstNarration();
                fade.StepEvery(2);
                break;
            case IntroCinematicStep.FadeOutFirstNarration:
                if (!fade.Darken())
                    break;
                step = new IntroCinematicStep.SetupFirstPage();
                break;
            case IntroCinematicStep.SetupFirstPage:
                SetupFirstIllustratedPage();
                break;
            // The first page starts only after the intro music set has finished loading, and then
            // fades in.
            case IntroCinematicStep.WaitForFirstPageMusicQueue stepClass:
                if (!MusicQueueFinished())
                    break;
                stepClass.Narration.StartPage(Page);
                step = new IntroCinematicStep.FadeInFirstPage(stepClass.Narration);
                fade.StepEvery(2);
                break;
            case IntroCinematicStep.FadeInFirstPage stepClass:
                if (!fade.Brighten())
                    break;
                step = new IntroCinematicStep.PageText(stepClass.Narration);
                break;
            // Nothing happens here; the checks after the switch move the step on to
            // PageAwaitingInput or IntroFadeOut.
            case IntroCinematicStep.PageText:
                break;
            case IntroCinematicStep.PageAwaitingInput stepClass:
                // Any newly pressed button turns the page, unless the subtitles are still holding
                // the input wait.
                if (subtitles.HoldInputWait() || controller.NewlyPressed == ControllerButton.None)
                    break;
                TurnPage(stepClass.Narration);
                break;
            case IntroCinematicStep.MotherBrainCrossfade stepClass:
                StepMotherBrainCrossfade(stepClass.Narration);
                break;
            case IntroCinematicStep.MotherBrainFlashback stepClass:
                // The != true test also covers a null flashback, which simply keeps waiting.
                if (MotherBrainFlashback?.MotherBrain.NextPageRequested != true)
                    break;
                // A fresh colour effect system replaces the one running the fight lights before
                // the crossfade back to text.
                ColourEffects = ColourEffectSystem.ForScreen();
                StartPageCrossfade(stepClass.Narration, IntroCrossfadeScene.Flashback, IntroIllustration.MotherBrainFlashback);
                break;
            case IntroCinematicStep.PageCrossfade stepClass:
                if (!AdvanceCrossfade())
                    break;
                // Clearing the illustration makes ComposeScene fall back to the narration
                // portrait.
                illustration = null;
                step = new IntroCinematicStep.PageText(stepClass.Narration);
                break;
            case IntroCinematicStep.BabyDiscoveryCrossfade stepClass:
                StepBabyDiscoveryCrossfade(stepClass.Narration, stepClass.Discovery);
                break;
            case IntroCinematicStep.BabyDiscovery stepClass:
                if (CurrentBabyDiscovery?.NextPageRequested != true)
                    break;
                StartPageCrossfade(stepClass.Narration, IntroCrossfadeScene.Flashback, IntroIllustration.BabyDiscovery);
                break;
            case IntroCinematicStep.BabyMetroidDeliveryCrossfade stepClass:
                // Entering a laboratory scene clears the text once the crossfade ends, then waits
                // for the cutscene's page request.
                if (!StepTextToScientistCrossfade())
                    break;
                step = new IntroCinematicStep.BabyMetroidDelivery(stepClass.Narration);
                break;
            case IntroCinematicStep.BabyMetroidDelivery stepClass:
                if (CurrentScientistCutscene?.NextPageRequested != true)
                    break;
                StartPageCrossfade(stepClass.Narration, IntroCrossfadeScene.Laboratory, IntroIllustration.BabyDelivery);
                break;
            case IntroCinematicStep.BabyMetroidExamination stepClass:
                if (CurrentScientistCutscene?.NextPageRequested != true)
                    break;
                StartPageCrossfade(stepClass.Narration, IntroCrossfadeScene.Laboratory, IntroIllustration.BabyExamination);
                break;
            case IntroCinematicStep.BabyMetroidExaminationCrossfade stepClass:
                if (!StepTextToScientistCrossfade())
                    break;
                step = new IntroCinematicStep.BabyMetroidExamination(stepClass.Narration);
                break;
            case IntroCinematicStep.StartFinalPage stepClass:
                StartFinalPage(stepClass.Narration);
                break;
            case IntroCinematicStep.IntroFadeOut:
                if (!fade.Darken())
                    break;
                // The flight is created only once the screen is fully dark. It uses the artwork,
                // sheets and subtitle language current at that moment.
                CurrentCeresFlight = new IntroCeresFlightState(
                    audio,
                    CharacterArtwork.CeresFlight,
                    SceneSheets,
                    subtitles.Language);
                step = new IntroCinematicStep.CeresFlight(CurrentCeresFlight);
                break;
            case IntroCinematicStep.CeresFlight stepClass:
                stepClass.Flight.Step();
                break;
            default:
                // Every IntroCinematicStep subtype needs a case here.
                throw new InvalidOperationException($"Undefined intro step {step}.");
        }

        // The narration actors step after the switch, with this frame's newly pressed buttons.
        if (CurrentNarration is not null)
        {
            CurrentNarration.Step(controller.NewlyPressed);
            // The awaiting-input check runs first. If both conditions hold on one frame, the page
            // waits for input rather than fading out.
            if (step is IntroCinematicStep.PageText textStep &&
                CurrentNarration.AwaitingInputPage == Page)
                step = new IntroCinematicStep.PageAwaitingInput(textStep.Narration);
            if (CurrentNarration.FinalHoldEnded && step is IntroCinematicStep.PageText finalStep)
            {
                fade.StepEvery(2);
                step = new IntroCinematicStep.IntroFadeOut(finalStep.Narration);
            }
        }
        if (MotherBrainFlashback is { } flashbackScene)
            StepMotherBrainFlashbackActors(flashbackScene, flashbackExplosionsExistedAtFrameStart);

        // The scenes step after the switch, so they see any crossfade tick it set this frame.
        // CrossfadeFinishing is false on frames with no crossfade.
        CurrentBabyDiscovery?.Step(frameCounter, CrossfadeFinishing);
        CurrentScientistCutscene?.Step(crossfadeTick);
        // Screen colour effects step every frame, except in the Mother Brain flashback phase once
        // its next page has been requested.
        if (Phase != IntroCinematicPhase.MotherBrainFlashback ||
            MotherBrainFlashback?.MotherBrain.NextPageRequested != true)
            ColourEffects.StepScreen();
    }

    /// <summary>
    /// Per frame, Samus's collision radii, demo input, projectiles and movement run first, and are
    /// skipped when Samus is hidden. Then come Mother Brain's behaviour, missile hits, the Rinkas,
    /// Mother Brain's own step and finally the explosions.
    /// </summary>
    internal void StepMotherBrainFlashbackActors(
        IntroMotherBrainFlashback flashback,
        bool explosionsExistedBeforeThisFrame)
    {
        if (flashbackSamusDisplay != IntroSamusDisplay.Hidden)
        {
            SamusPoseMetadata.RefreshCollisionRadii(flashback.Samus);
            StepMotherBrainDemo(flashback);
            StepMotherBrainFlashbackSamus(flashback);
        }
        var mother = flashback.MotherBrain;
        mother.RunBehavior(frameCounter, CrossfadeFinishing);
        if (!mother.IsVisible)
            flashbackSamusDisplay = IntroSamusDisplay.Hidden;
        // A reported hit replaces any existing explosion system with a freshly spawned one.
        if (mother.TakeMissileHit(flashbackProjectiles.EnemyImpacts, flashbackBombProjectiles))
            flashback.Explosions = IntroMotherBrainExplosionSystem.SpawnFourthHitExplosions();
        flashback.Rinkas.Step(flashback.Samus, mother.ExplosionStarted);
        mother.Step();
        // Uses the value captured at the start of Step, so newly spawned explosions wait a frame
        // before their first step.
        if (explosionsExistedBeforeThisFrame)
            flashback.Explosions?.Step(CrossfadeFinishing);
    }

    /// <summary>
    /// Builds the flashback: a left-facing Samus at the scene's fixed position with missiles
    /// selected (900 of 900), Mother Brain, the Rinkas, a 16 by 16 block terrain, fresh progression
    /// and a demo input. It then starts a crossfade from the narration into the flashback.
    /// </summary>
    void SetupMotherBrainFlashback(IntroNarrationActors narration)
    {
        Ensure.NotNull(narration);
        narration.HideCaret();
        narration.AcceptPageTurn();
        var samus = new SamusState(
            flashbackAudioRequests,
            samusOverreads.FramesBeyondAnimation,
            UnauthoredBoostCadence,
            SamusCompatibility.ForNewSamus(),
            flashbackProjectiles.Charge,
            flashbackSamusArtwork)
        {
            Position = FixedPosition<RoomPixels>.FromWhole(IntroCinematicDefinitions.Flashback.SamusPosition),
            SelectedHudItem = HudItem.Missile,
            Missiles = 900,
            MaxMissiles = 900
        };
        // The pose is set, the collision radii are refreshed from it and the pose history is
        // committed, so the first flashback frame starts from a settled pose.
        samus.Presentation.PresentInCinematic();
        samus.ChangePose(SamusPoseId.FacingLeftNormalPose);
        SamusPoseMetadata.RefreshCollisionRadii(samus);
        samus.CommitPoseHistory();
        var mother = new IntroMotherBrainSpriteState();
        var rinkas = new IntroRinkaSystem();
        var terrain = CreateMotherBrainTerrain();
        var progression = new SharedGameState(Random);
        // Clears projectiles left from any earlier use of the shared system.
        flashbackProjectiles.Reset();
        var demoInput = new DemoInputState();
        demoInput.Clear();
        demoInput.Enable();
        var flashback = new IntroMotherBrainFlashback(samus, mother, rinkas, terrain, progression, demoInput);
        // The cue handler captures the flashback, so the flashback must be built before the
        // recording is loaded.
        demoInput.Load(DemoSignallingRecordingId.IntroMotherBrainFlashback, () => HandleMotherBrainDemoCue(flashback));
        MotherBrainFlashback = flashback;
        // Samus starts in front of the actors, which also makes the fight lights start when the
        // crossfade ends.
        flashbackSamusDisplay = IntroSamusDisplay.InFrontOfActors;
        crossfade = new IntroCrossfade(IntroCrossfadeScene.Narration, IntroCrossfadeScene.Flashback);
        illustration = IntroIllustration.MotherBrainFlashback;
        step = new IntroCinematicStep.MotherBrainCrossfade(narration);
    }

    /// <summary>
    /// When the crossfade into the flashback ends, the narration text is cleared and the flashback
    /// stage begins.
    /// </summary>
    void StepMotherBrainCrossfade(IntroNarrationActors narration)
    {
        if (!AdvanceCrossfade())
            return;
        ClearVisibleNarrationText();
        StartFightLightsIfSamusDrawsFirst(flashbackSamusDisplay);
        step = new IntroCinematicStep.MotherBrainFlashback(narration);
    }

    /// <summary>
    /// Starts the old Mother Brain fight's background lights when Samus is drawn in front of the actors.
    /// </summary>
    void StartFightLightsIfSamusDrawsFirst(IntroSamusDisplay display)
    {
        if (display == IntroSamusDisplay.InFrontOfActors)
            ColourEffects.StartScreen(ColourEffectId.OldMotherBrainFightBackgroundLights);
    }

    /// <summary>
    /// The current page's TurnsTo picks the next scene: null means the final page, and an undefined
    /// value throws.
    /// </summary>
    void TurnPage(IntroNarrationActors narration)
    {
        switch (IntroNarrationPageDefinitions.Pages[Page].TurnsTo)
        {
            case IntroIllustration.MotherBrainFlashback:
                SetupMotherBrainFlashback(narration);
                break;
            case IntroIllustration.BabyDiscovery:
                // The discovery continues with the flashback's Samus, so it cannot start without a
                // flashback.
                if (MotherBrainFlashback is not { } flashback)
                    throw new InvalidOperationException(
                        "The discovery follows the Mother Brain flashback, whose Samus it carries on.");
                SetupBabyDiscoveryCrossfade(narration, flashback);
                break;
            case IntroIllustration.BabyDelivery:
                SetupBabyMetroidDelivery(narration);
                break;
            case IntroIllustration.BabyExamination:
                SetupBabyMetroidExamination(narration);
                break;
            case null:
                SetupFinalPage(narration);
                break;
            default:
                throw new InvalidOperationException($"Undefined {nameof(IntroIllustration)} {IntroNarrationPageDefinitions.Pages[Page].TurnsTo}.");
        }
    }

    /// <summary>
    /// Returns from an illustrated scene to text. The page that follows the shown illustration is
    /// started, and the crossfade runs from that scene to the narration. For example, after the
    /// baby discovery, Page becomes PageAfter[BabyDiscovery].
    /// </summary>
    void StartPageCrossfade(
        IntroNarrationActors narration,
        IntroCrossfadeScene from,
        IntroIllustration shown)
    {
        Page = IntroNarrationPageDefinitions.PageAfter[shown];
        narration.StartPage(Page);
        crossfade = new IntroCrossfade(from, IntroCrossfadeScene.Narration);
        step = new IntroCinematicStep.PageCrossfade(narration);
    }

    /// <summary>
    /// Hands the flashback's Samus to the discovery and drops the flashback, which stops its actors
    /// from being stepped or drawn; the projectiles are reset.
    /// </summary>
    internal void SetupBabyDiscoveryCrossfade(IntroNarrationActors narration, IntroMotherBrainFlashback flashback)
    {
        Ensure.NotNull(narration);
        Ensure.NotNull(flashback);
        narration.HideCaret();
        narration.AcceptPageTurn();
        var discovery = new IntroBabyDiscoveryState(
            Random,
            flashback.Samus,
            shellFallPastCurve,
            audio);
        CurrentBabyDiscovery = discovery;
        MotherBrainFlashback = null;
        flashbackProjectiles.Reset();
        crossfade = new IntroCrossfade(IntroCrossfadeScene.Narration, IntroCrossfadeScene.Flashback);
        illustration = IntroIllustration.BabyDiscovery;
        step = new IntroCinematicStep.BabyDiscoveryCrossfade(narration, discovery);
    }

    /// <summary>
    /// Works like the Mother Brain crossfade, except that the fight lights depend on the
    /// discovery's own Samus display.
    /// </summary>
    internal void StepBabyDiscoveryCrossfade(IntroNarrationActors narration, IntroBabyDiscoveryState discovery)
    {
        if (!AdvanceCrossfade())
            return;
        ClearVisibleNarrationText();
        StartFightLightsIfSamusDrawsFirst(discovery.SamusDisplay);
        step = new IntroCinematicStep.BabyDiscovery(narration);
    }

    /// <summary>
    /// Drops the discovery and starts the delivery cutscene behind a crossfade into the laboratory.
    /// </summary>
    internal void SetupBabyMetroidDelivery(IntroNarrationActors narration)
    {
        Ensure.NotNull(narration);
        narration.HideCaret();
        narration.AcceptPageTurn();
        CurrentScientistCutscene = IntroScientistCutsceneState.CreateDelivery();
        CurrentBabyDiscovery = null;
        crossfade = new IntroCrossfade(IntroCrossfadeScene.Narration, IntroCrossfadeScene.Laboratory);
        illustration = IntroIllustration.BabyDelivery;
        step = new IntroCinematicStep.BabyMetroidDeliveryCrossfade(narration);
    }

    /// <summary>
    /// Returns true on the frame the crossfade ends, after the text has been cleared.
    /// </summary>
    bool StepTextToScientistCrossfade()
    {
        if (!AdvanceCrossfade())
            return false;
        ClearVisibleNarrationText();
        return true;
    }

    /// <summary>
    /// Advances the crossfade one frame and records the tick for the scenes stepped later in this
    /// Step.
    /// </summary>
    bool AdvanceCrossfade()
    {
        var tick = crossfade.Advance();
        crossfadeTick = tick;
        return tick.Ended;
    }

    /// <summary>
    /// True only on a frame whose crossfade tick reports Finishing.
    /// </summary>
    bool CrossfadeFinishing =>
        crossfadeTick is { } tick &&
        tick.Finishing;

    /// <summary>
    /// Replaces the delivery cutscene with the examination one; the discovery is already gone by
    /// this point.
    /// </summary>
    void SetupBabyMetroidExamination(IntroNarrationActors narration)
    {
        narration.HideCaret();
        narration.AcceptPageTurn();
        CurrentScientistCutscene = IntroScientistCutsceneState.CreateExamination();
        crossfade = new IntroCrossfade(IntroCrossfadeScene.Narration, IntroCrossfadeScene.Laboratory);
        illustration = IntroIllustration.BabyExamination;
        step = new IntroCinematicStep.BabyMetroidExaminationCrossfade(narration);
    }

    /// <summary>
    /// With subtitles on, the final page starts on the next Step through the StartFinalPage case;
    /// otherwise it starts at once.
    /// </summary>
    void SetupFinalPage(IntroNarrationActors narration)
    {
        narration.AcceptPageTurn();
        if (subtitles.Enabled)
        {
            step = new IntroCinematicStep.StartFinalPage(narration);
            return;
        }
        StartFinalPage(narration);
    }

    /// <summary>
    /// Drops the scientist cutscene, so ComposeScene shows the portrait with the final page's text.
    /// </summary>
    void StartFinalPage(IntroNarrationActors narration)
    {
        Page = IntroNarrationPageId.CeresUnderAttack;
        narration.StartPage(Page);
        CurrentScientistCutscene = null;
        step = new IntroCinematicStep.PageText(narration);
    }

    /// <summary>
    /// Steps the demo input, then bombs, then beams. The bomb system is passed to the beam step
    /// after its own step has run.
    /// </summary>
    internal void StepMotherBrainDemo(IntroMotherBrainFlashback flashback)
    {
        var input = flashback.DemoInput;
        var samusState = flashback.Samus;
        input.Step();
        flashbackBombProjectiles.StepFrame(
            flashback.Terrain,
            samusState,
            input.Held,
            input.NewlyPressed,
            BombJumpOverlapPublication.Immediate,
            PowerBombExplosionStep.Advance);
        flashbackProjectiles.StepFrame(
            flashback.Terrain,
            samusState,
            new ProjectileButtonInput
            {
                ControllerInput = input.Held,
                ControllerNewInput = input.NewlyPressed,
                ControllerPreviousNewInput = input.PublishedPreviousNewlyPressed
            },
            Position16<RoomPixels>.Zero,
            flashbackBombProjectiles,
            flashback.Progression);
        // After the projectile step, any pending transition shot is dropped and the projectile
        // movement inheritance is cleared on every frame.
        SamusAerialPoseTransitions.DropTransitionShot(samusState);
        samusState.ProjectileInheritance.ClearMovement();
    }

    /// <summary>
    /// Moves Samus through at most one movement branch, chosen from her knockback state and pose.
    /// It then applies pose transitions in a fixed priority and commits the pose history only when
    /// something changed.
    /// </summary>
    void StepMotherBrainFlashbackSamus(IntroMotherBrainFlashback flashback)
    {
        var samus = flashback.Samus;
        var terrain = flashback.Terrain;
        var input = flashback.DemoInput;
        var held = input.Held;
        AerialMovementResult? aerial = null;
        BlockMoveResult? surface = null;
        bool animated = false, movedGrounded = false;
        // Branch order: active knockback movement, then a knockback pose probed for ground, then
        // grounded left movement while demo input is enabled, then spin jump, normal jump and
        // plain falling; any other pose does not move.
        if (samus.Knockback is SamusKnockback.Moving moving)
            SamusKnockbackMovement.Step(terrain, samus, moving, frameCounter);
        else if (SamusPoseMetadata.IsKnockbackPose(samus.Pose))
            surface = SamusGroundedMovement.RunNoSpeedCalculationGroundingProbe(terrain, samus, frameCounter);
        else if (
            input.Enabled &&
            (SamusPoseMetadata.IsLeftFacingStandingPose(samus.Pose) ||
             SamusPoseMetadata.IsLeftFacingRunningPose(samus.Pose)))
        {
            IntroSamusDemoMovement.StepGroundedLeft(terrain, samus, held, input.NewlyPressed, frameCounter, Random);
            movedGrounded = true;
        }
        else if (samus.Pose == SamusPoseId.SpinJumpLeftPose)
            aerial = SamusAerialMovement.StepSpinJump(
                SamusMovement.SpinJumping,
                terrain,
                samus,
                held,
                frameCounter,
                input.NewlyPressed);
        else if (SamusPoseMetadata.IsLeftFacingNormalJumpPose(samus.Pose))
            aerial = SamusAerialMovement.StepNormalJump(
                SamusMovement.NormalJumping,
                terrain,
                samus,
                held,
                frameCounter);
        else if (SamusPoseTraits.IsIn(samus.Pose, SamusPoseFamily.PlainFallingOnly))
            aerial = SamusAerialMovement.StepFalling(
                SamusMovement.Falling,
                terrain,
                samus,
                held,
                frameCounter);
        // Grounded left movement skips the shared animation step.
        if (!movedGrounded)
            SamusPresentation.Animate(samus, new SamusAnimationStep
            {
                Ground = IntroCinematicDefinitions.Flashback.Ground,
                ControllerInput = held,
                FrameCounter = frameCounter,
                Random = Random
            });

        var transitionApplied = SamusPoseTransitions.ApplyPendingAnimationTransition(samus);
        transitionApplied |= SamusKnockbackMovement.TryFinishExpiredHitInterruption(samus);
        animated |= transitionApplied;
        // Walking off a floor is checked only after the knockback-pose probe, and only when no
        // earlier transition applied.
        if (!transitionApplied && surface is { IsUnobstructedDownwardMovement: true })
        {
            SamusPoseTransitions.ApplyWalkedOffFloorTransition(
                samus,
                terrain,
                frameCounter);
            transitionApplied = animated = true;
        }
        // A landing applies only to aerial movement that landed with a steady aim, and only when
        // no transition has applied yet.
        if (!transitionApplied && aerial is { Landed: true } &&
            SamusPoseMetadata.ReadAim(samus) is SamusPoseAim.ISteady steady)
        {
            SamusPoseTransitions.ApplyAerialLanding(
                samus,
                steady,
                samus.Pose == SamusPoseId.SpinJumpLeftPose,
                held);
            animated = true;
        }
        // A running knockback hold with no knockback in progress starts one.
        if (samus.Knockback is SamusKnockback.NoKnockback && samus.KnockbackHold.IsRunning)
        {
            SamusKnockbackMovement.Start(
                samus,
                held,
                KnockbackLaunch.FromHurtState(samus),
                new KnockbackPoseCollision(terrain, frameCounter));
            animated = true;
        }
        if (animated)
            samus.CommitPoseHistory();
        // The hurt flash updates the colours FlashbackDraws later uses, before the hurt timers
        // count down.
        SamusHurtFlash.Update(flashbackSamusColours, samus, held);
        samus.DecrementHurtTimers();
    }

    /// <summary>
    /// Called by the demo recording's cue. It resets Samus to facing left and disables the demo
    /// input, which also stops the grounded left branch in StepMotherBrainFlashbackSamus, since
    /// that branch requires input.Enabled.
    /// </summary>
    static void HandleMotherBrainDemoCue(IntroMotherBrainFlashback flashback)
    {
        var samus = flashback.Samus;
        samus.ChangePoseRestartingIfChanged(SamusPoseId.FacingLeftNormalPose);
        SamusPoseMetadata.RefreshCollisionRadii(samus);
        samus.CommitPoseHistory();
        flashback.DemoInput.Disable();
    }

    /// <summary>
    /// The flashback terrain is a fixed 16 by 16 block room with collision from
    /// IntroMotherBrainCollision.
    /// </summary>
    static PlainTerrain CreateMotherBrainTerrain() =>
        new(
            new Extent16<RoomBlocks>(16, 16),
            IntroMotherBrainCollision.CreateCollision());

    static SamusColours IntroSamusColours()
    {
        var colours = new SamusColours();
        colours.ShowSuit(SamusShades.IntroSuit);
        colours.ShowBeams(SamusShades.IntroBeams);
        return colours;
    }

    /// <summary>
    /// Samus and her projectiles are added to the buffer first, then the Rinkas, explosions and
    /// Mother Brain through screenSprites. Earlier entries are the ones in front, matching the
    /// discovery's InFrontOfActors ordering.
    /// </summary>
    internal SpriteFrameBuffer PrepareMotherBrainSprites(IntroMotherBrainFlashback flashback)
    {
        var draws = new SpriteFrameBuffer();
        draws.BeginFrame();
        screenSprites.BeginFrame();
        if (flashbackSamusDisplay != IntroSamusDisplay.Hidden)
        {
            flashback.Samus.Presentation.Draw(
                flashback.Samus,
                draws,
                // Camera pinned at (0, 0).
                Position16<RoomPixels>.Zero,
                frameCounter);
            var artwork = new ProjectileDrawArtwork(projectileSheets);
            flashbackProjectiles.DrawLiveProjectiles(
                draws,
                Position16<RoomPixels>.Zero,
                artwork);
            // Trails advance here, during scene composition, once per call.
            flashbackProjectiles.AdvanceTrails(timeIsFrozen: false);
            flashbackProjectiles.DrawTrails(
                draws,
                Position16<RoomPixels>.Zero,
                artwork);
            flashbackProjectiles.DrawExplosions(
                draws,
                Position16<RoomPixels>.Zero,
                artwork);
        }
        flashback.Rinkas.Draw(screenSprites, IntroSprites(CinematicSpriteFamily.IntroRinka));
        flashback.Explosions?.Draw(
            screenSprites,
            IntroSprites(CinematicSpriteFamily.IntroMotherBrainExplosion));
        var mother = flashback.MotherBrain;
        // Mother Brain is drawn only while visible and posed, shaded by the crossfade's actor
        // shading for her colouring.
        if (mother.IsVisible && mother.Pose is { } pose)
            IntroSprites(CinematicSpriteFamily.IntroMotherBrain).Draw(
                pose,
                screenSprites,
                IntroMotherBrainSpriteState.Position,
                mother.Shading(crossfade.ActorShading(IntroMotherBrainSpriteState.Colouring)));
        screenSprites.FinishFrame();
        foreach (var draw in screenSprites.Draws)
            draws.Add(draw);
        draws.FinalizeFrame();
        return draws;
    }

    /// <summary>
    /// Samus is added before the actors when drawn in front of them and after them when behind;
    /// when hidden she is not drawn at all.
    /// </summary>
    internal SpriteFrameBuffer PrepareBabyDiscoverySprites(IntroBabyDiscoveryState discovery)
    {
        var draws = new SpriteFrameBuffer();
        draws.BeginFrame();
        IntroSamusDisplay display = discovery.SamusDisplay;
        if (display == IntroSamusDisplay.InFrontOfActors)
            DrawBabyDiscoverySamus(discovery, draws);
        screenSprites.BeginFrame();
        discovery.DrawActors(
            screenSprites,
            IntroSprites(CinematicSpriteFamily.IntroEggEffect),
            IntroSprites(CinematicSpriteFamily.IntroDiscoveryActor));
        screenSprites.FinishFrame();
        foreach (var draw in screenSprites.Draws)
            draws.Add(draw);
        if (display == IntroSamusDisplay.BehindActors)
            DrawBabyDiscoverySamus(discovery, draws);
        draws.FinalizeFrame();
        return draws;
    }

    void DrawBabyDiscoverySamus(IntroBabyDiscoveryState discovery, SpriteFrameBuffer sprites) =>
        discovery.Samus.Presentation.Draw(
            discovery.Samus,
            sprites,
            Position16<RoomPixels>.Zero,
            frameCounter);

    internal SpriteFrameBuffer PrepareScientistSprites(IntroScientistCutsceneState cutscene)
    {
        var draws = new SpriteFrameBuffer();
        draws.BeginFrame();
        screenSprites.BeginFrame();
        cutscene.Draw(screenSprites, IntroSprites(CinematicSpriteFamily.IntroScientist));
        screenSprites.FinishFrame();
        foreach (var draw in screenSprites.Draws)
            draws.Add(draw);
        draws.FinalizeFrame();
        return draws;
    }

    /// <summary>
    /// On narration pages the only sprites are the caret and the next-page arrow; each is skipped
    /// when absent.
    /// </summary>
    internal SpriteFrameBuffer PrepareIllustratedPageSprites(IntroNarrationActors narration)
    {
        Ensure.NotNull(narration);
        var draws = new SpriteFrameBuffer();
        draws.BeginFrame();
        screenSprites.BeginFrame();
        if (narration.CaretPose is { } pose)
            IntroSprites(CinematicSpriteFamily.IntroCaret).Draw(
                pose,
                screenSprites,
                narration.Caret,
                IntroShades.Drawn(IntroSpriteColouring.CrossFadeActors));
        if (narration.NextPageArrow is { } arrow)
            arrow.Draw(screenSprites, IntroSprites(CinematicSpriteFamily.IntroNextPageArrow));
        screenSprites.FinishFrame();
        foreach (var draw in screenSprites.Draws)
            draws.Add(draw);
        draws.FinalizeFrame();
        return draws;
    }

    /// <summary>
    /// Creates the narration actors on a cleared text buffer, switches the music to the intro set
    /// with a delayed track, and waits for the queue before starting the page.
    /// </summary>
    internal void SetupFirstIllustratedPage()
    {
        narrationText.ClearText();
        var narration = new IntroNarrationActors(narrationText, subtitles, audio, NarrationPresentation);
        CurrentNarration = narration;
        audio.QueueMusic(MusicRequest.Stop);
        audio.QueueMusic(MusicRequest.LoadDataSet(MusicDataSet.Intro));
        audio.ScheduleMusic(
            MusicRequest.SelectTrack(MusicTrack.Introduction),
            IntroCinematicDefinitions.Music.SceneTrackDelay);
        step = new IntroCinematicStep.WaitForFirstPageMusicQueue(narration);
    }

    bool MusicQueueFinished() => !audio.HasQueuedMusic;

    void ClearVisibleNarrationText() => narrationText.ClearText();

    /// <summary>
    /// The crossfade's scene shading, with the old Mother Brain background lights' current frame
    /// applied while that effect runs.
    /// </summary>
    internal PictureShading FightRoomShading =>
        ColourEffects.FrameOf(ColourEffectColours.OldMotherBrainBackgroundLights) is
        { } flash
            ? crossfade.SceneShading.With(ColourEffectShades.Of(
                ColourEffectColours.OldMotherBrainBackgroundLights,
                flash))
            : crossfade.SceneShading;

    /// <summary>
    /// Picks one scene per frame. The Ceres flight composes its own. Otherwise the illustration and
    /// its live scene object decide the backdrop and sprites, falling back to the narration
    /// portrait, and to the first card before any narration exists. Every branch applies the fade
    /// level.
    /// </summary>
    internal LayeredScene ComposeScene()
    {
        if (step is IntroCinematicStep.CeresFlight flightStep)
            return flightStep.Flight.ComposeScene();
        SpriteFrameBuffer sprites;
        PicturedPlaneLayer backdrop;
        if (illustration == IntroIllustration.MotherBrainFlashback &&
            MotherBrainFlashback is { } motherBrainFlashback)
        {
            sprites = PrepareMotherBrainSprites(motherBrainFlashback);
            backdrop = Plane(
                IntroScenePictures.PagePlane(SceneSheets, IntroScenePage.MotherBrainRoom, FightRoomShading),
                motherBrainFlashback.MotherBrain.Background.AsPlaneOffset());
        }
        else if (illustration == IntroIllustration.BabyDiscovery &&
            CurrentBabyDiscovery is { } discovery)
        {
            sprites = PrepareBabyDiscoverySprites(discovery);
            backdrop = Plane(
                IntroScenePictures.PagePlane(SceneSheets, IntroScenePage.BabyDiscoveryRoom, crossfade.SceneShading),
                new Offset16<PlanePixels>(0, 8));
        }
        else if (illustration is IntroIllustration.BabyDelivery or IntroIllustration.BabyExamination &&
            CurrentScientistCutscene is { } cutscene)
        {
            sprites = PrepareScientistSprites(cutscene);
            backdrop = Plane(
                IntroScenePictures.PagePlane(SceneSheets, IntroScenePages.Laboratory(cutscene.Scene), crossfade.SceneShading),
                cutscene.Background);
        }
        else if (CurrentNarration is { } narration)
        {
            sprites = PrepareIllustratedPageSprites(narration);
            backdrop = Plane(
                IntroScenePictures.PortraitPlane(SceneSheets, narration.EyeFrame, crossfade.SceneShading),
                new Offset16<PlanePixels>(0, 8));
        }
        else
        {
            // Before the first page there is only the first card, drawn opaque over the backdrop
            // colour.
            return new LayeredScene(
                new FramePaint(Backdrop),
                [new PicturedPlaneLayer(
                    IntroNarrationPictures.FirstCardPlane(SceneSheets, crossfade.SceneShading),
                    default)
                { DrawsOpaque = true }],
                fade.Level);
        }

        // The text layer sits above the sprites and takes both the scene and narration shading
        // from the crossfade.
        var text = new PicturedPlaneLayer(
            IntroNarrationPictures.PagesPlane(
                SceneSheets,
                narrationText,
                crossfade.SceneShading,
                crossfade.NarrationShading),
            default);
        return new LayeredScene(
            new FramePaint(Backdrop),
            [
                backdrop,
                new SpritesLayer(FlashbackDraws(sprites.Draws)),
                text,
            ],
            fade.Level);
    }

    /// <summary>
    /// The backdrop colour, faded to the narration scene's crossfade level.
    /// </summary>
    ShownColour Backdrop
    {
        get
        {
            // Level 32 is the full narration level and returns the plain colour; lower levels fade
            // it, so level 16 gives Faded(common, 16/32).
            RgbColor common = CharacterArtwork.Backdrop;
            int level = crossfade.LevelOf(IntroCrossfadeScene.Narration);
            return level == 32
                ? common
                : new ShownColour.Faded(common, new FadeLevel(level, 32));
        }
    }

    /// <summary>
    /// Publishes the sprite draws with the flashback Samus colours, shaded by the crossfade.
    /// </summary>
    ImmutableArray<ImageSpriteDraw> FlashbackDraws(ImmutableArray<SpriteDraw> draws)
    {
        // Every sprite, not only Samus, is published with the flashback Samus colours' shading as
        // passed through the crossfade.
        PictureShading shading = crossfade.OwnColourShading(flashbackSamusColours.Shading);
        var published = ImmutableArray.CreateBuilder<ImageSpriteDraw>(draws.Length);
        foreach (SpriteDraw draw in draws)
            published.Add(draw.Published(shading));
        return published.MoveToImmutable();
    }

    static PicturedPlaneLayer Plane(PicturedPlane pictures, Offset16<PlanePixels> scroll) => new(pictures, scroll);
}
