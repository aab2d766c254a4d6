/*
 * Runs the Ceres destruction cinematic as a frame-stepped state machine and builds the layered
 * scene drawn for each frame. Step waits out a short opening countdown, then sets up the station
 * scene and its music, then advances the current Phase once per call while moving actors, colour
 * effects and a frame counter. The Ceres part zooms toward the station, spawns the final blast and
 * flies away. With Samus aboard it ends after the fade-out. Otherwise it switches to a pixelated
 * planet reveal, floor actors and cue-driven captions, and ends when a finishing slider leaves the
 * top of the screen. ComposeScene reads the same shared fields (View, Zoom, FloorScroll, angle,
 * fade) to pick and order the display layers.
 */
#pragma warning disable CS9264

using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Frontend;
using SuperMetroid.Core.Frontend.CeresCinematics.Artwork;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.CeresCinematics;

internal sealed partial class CeresDestructionCinematicState : IFrontendScreen, IComposedFrontendScene<LayeredScene>
{
    private readonly AudioQueues audio;
    internal readonly ScreenSprites screenSprites = new();
    /// <summary>
    /// Separate spawner actor whose animation emits cues instead of being drawn with the scene
    /// actors; StepCeresActors steps it only while it is active, and each cue adds explosion actors
    /// to ceresActors.
    /// </summary>
    private readonly CinematicActor<CeresAnimation, CinematicSpritePose, CeresExplosionSpawnerCue> explosionSpawner = new(
        Offset16<ScreenPixels>.Of(0, 0),
        CeresShades.Drawn(CeresSpriteColouring.Explosions),
        CeresAnimations.ExplosionSpawner,
        CeresExplosionDefinitions.SpawnerActor.Animation);
    /// <summary>
    /// Stepped at the start of every phase step and captured by ComposeScene as an optional
    /// additive colour window laid over the other layers.
    /// </summary>
    private readonly CeresStationBlast stationExplosion = new();
    private InstalledSpriteSheets spriteSheets;
    private InstalledPowerBombGlowColors glowColors;
    /// <summary>
    /// Japanese subtitle created by a cue handler while captions are being stepped; StepZebesActors
    /// moves it into revealCaptions on the next pass through its caption loop.
    /// </summary>
    private ZebesRevealCaption? spawnedSubtitle;

    private readonly TextLanguage language;

    /// <summary>
    /// Both handler tables are built lazily on first use and then reused; their lambdas capture
    /// this instance.
    /// </summary>
    private IdentityTable<CeresExplosionSpawnerCue, Action>? explosionSpawnerCueHandlers;
    private IdentityTable<CeresCue, Action>? zebesCueHandlers;

    [MemberNotNull(nameof(spriteSheets))]
    internal void BindSpriteSheets(InstalledSpriteSheets sheets)
    {
        this.spriteSheets = Ensure.NotNull(sheets);
    }

    void IFrontendScreen.BindArtwork(GameArtwork previous, GameArtwork artwork)
    {
        Ensure.NotNull(previous);
        Ensure.NotNull(artwork);

        // Glow colours and intro artwork are rebound only when the new artwork holds a different
        // object; sprite sheets are rebound on every call.
        if (!ReferenceEquals(previous.ScreenContent, artwork.ScreenContent))
            BindGlowColors(artwork.ScreenContent.PowerBombGlowColors);

        if (!ReferenceEquals(previous.IntroCinematicArt, artwork.IntroCinematicArt))
            BindArtwork(artwork.IntroCinematicArt);
        BindSpriteSheets(artwork.SpriteSheets);
    }

    internal void BindGlowColors(InstalledPowerBombGlowColors colors)
    {
        this.glowColors = Ensure.NotNull(colors);
    }

    internal void BindArtwork(IntroCinematicArtwork value)
    {
        this.Artwork = Ensure.NotNull(value);

        // The backdrop colour comes from the Ceres flight art, so it is refreshed only in phases
        // up to the start of the flight to Zebes. Later phases keep their current backdrop.
        if (CeresDestructionPhaseGroups.ThroughFlightToZebesStart.Contains(this.Phase))
            this.Backdrop = value.CeresFlight.Backdrop;
    }

    internal CeresDestructionView View { get; set; }
    internal bool ZebesRevealed
        => CeresDestructionViewDefinitions.ShowingZebes.Contains(View);
    internal RgbColor Backdrop { get; private set; }
    internal IntroCinematicArtwork Artwork { get; set; }
    /// <summary>
    /// A new sheet wrapper is built on each access: the Zebes reveal sheet once View shows Zebes,
    /// the station sheet before that. Both are shaded through ActorShading.
    /// </summary>
    private CeresSceneSpriteSheet Sprites
        => new(
            spriteSheets.Get(ZebesRevealed ? SpriteSheetId.ZebesRevealScene : SpriteSheetId.CeresDestructionScene),
            ActorShading);
    internal bool WithSamus => Outcome == CeresDestructionOutcome.SamusAboard;
    internal ColourEffectSystem ColourEffects { get; set; } = ColourEffectSystem.ForScreen();
    /// <summary>
    /// Initial scroll of (-44, -112) whole pixels places the station on screen; it feeds both the
    /// turning floor and the screen positions of the explosions.
    /// </summary>
    internal FixedVector<FloorPixels> FloorScroll { get; set; } = new(
        SignedSixteenSixteen.FromWholePixels(-44),
        SignedSixteenSixteen.FromWholePixels(-112));
    internal FloorZoom Zoom { get; set; } = FloorZoom.OwnSize;
    internal readonly List<CeresSceneActor> ceresActors = [];
    internal readonly List<ZebesRevealSlider> revealSliders = [];
    private readonly List<ZebesRevealCaption> revealCaptions = [];
    /// <summary>
    /// Each repeating-blast cue dequeues one place and the queue is not refilled, so a cue arriving
    /// after the places are used up would make Dequeue throw.
    /// </summary>
    private readonly Queue<Offset16<ScreenPixels>> repeatingBlastPlacesLeft
        = new(CeresExplosionDefinitions.RepeatingBlastPlaces);
    private readonly ScreenFade fade = new(DisplayBrightness.Black, 1, 1);
    private UpdateCountdown phaseHold = UpdateCountdown.Ended();
    private int revealBlockWidth = 1;
    /// <summary>
    /// Opening countdown of 9 updates; while it runs, Step returns early, so actors, colour effects
    /// and cinematicFrameCounter stay frozen.
    /// </summary>
    private UpdateCountdown? openingWait = UpdateCountdown.Lasting(9);
    private RotationAngle angle;

    public CeresDestructionPhase Phase { get; internal set; } = CeresDestructionPhase.WaitForMusicQueue;
    /// <summary>
    /// True while the opening countdown still exists and is not marked uncounted; it becomes false
    /// for good once Step clears the countdown.
    /// </summary>
    internal bool IsWaitingOutDisplayFrame => openingWait is { IsUncounted: false };
    private int cinematicFrameCounter;
    private CeresDestructionOutcome Outcome { get; }

    public CeresDestructionCinematicState(
        AudioQueues audio,
        InstalledPowerBombGlowColors glowColors,
        IntroCinematicArtwork artwork,
        InstalledSpriteSheets spriteSheets,
        CeresDestructionOutcome outcome,
        TextLanguage language)
    {
        this.language = language;
        // Run before the other assignments so the MemberNotNull contract on spriteSheets is met.
        BindSpriteSheets(Ensure.NotNull(spriteSheets));
        this.Outcome = outcome;
        this.audio = Ensure.NotNull(audio);
        this.Artwork = Ensure.NotNull(artwork);
        this.glowColors = Ensure.NotNull(glowColors);
    }
    public bool Finished => Phase == CeresDestructionPhase.Finished;

    public void Step()
    {
        // When the countdown ends, the scene is set up and music requests are queued in this
        // order: stop, load the Ceres data set, then schedule the track. The track depends on
        // whether Samus is aboard. Actors are stepped in that same update.
        if (openingWait is { } wait)
        {
            if (wait.IsRunning)
            {
                wait.Count();
                return;
            }

            openingWait = null;
            SetupCeresDestruction();
            audio.QueueMusic(MusicRequest.Stop);
            audio.QueueMusic(MusicRequest.LoadDataSet(MusicDataSet.Ceres));
            audio.ScheduleMusic(
                MusicRequest.SelectTrack(WithSamus ? MusicTrack.CeresExplodingWithSamus : MusicTrack.CeresExploding),
                CeresDestructionSceneDefinitions.Music.QueueDelay);
        }
        else
        {
            StepPhase();
        }

        StepActorsColoursAndCount();
    }

    /// <summary>
    /// The station blast advances before the phase logic, so a blast spawned by this phase step is
    /// first advanced on the next update.
    /// </summary>
    private void StepPhase()
    {
        this.stationExplosion.StepFrame(this.glowColors);
        // Passes this state to the current phase; the internal Run methods below are the per-phase
        // steps, and each one moves Phase forward when its exit condition is met.
        this.Phase.Run(this);
    }

    /// <summary>
    /// Holds the scene until every queued music request has been taken, so the fade-in starts after
    /// the stop, load and track requests scheduled in Step.
    /// </summary>
    internal void RunWaitForMusicQueue()
    {
        if (MusicQueueFinished())
            Phase = CeresDestructionPhase.FadeInAndDrift;
    }

    /// <summary>
    /// Brightens the screen while the station drifts and the floor view widens each frame; the
    /// approach starts once the fade reports full brightness.
    /// </summary>
    internal void RunFadeInAndDrift()
    {
        StepInitialDrift();
        Zoom = Zoom.Widened(CeresDestructionSceneDefinitions.Motion.CeresZoomStep);
        if (fade.Brighten())
            Phase = CeresDestructionPhase.ApproachExplosion;
    }

    /// <summary>
    /// Keeps widening until the zoom reaches CeresZoomLimit, then snaps to the explosion zoom,
    /// spawns the final blast and switches view in the same update.
    /// </summary>
    internal void RunApproachExplosion()
    {
        StepInitialDrift();
        if (Zoom < CeresDestructionSceneDefinitions.Motion.CeresZoomLimit)
        {
            Zoom = Zoom.Widened(CeresDestructionSceneDefinitions.Motion.CeresZoomStep);
            return;
        }

        Zoom = CeresDestructionSceneDefinitions.Motion.CeresExplosionZoom;
        SpawnFinalCeresExplosion();
        Phase = CeresDestructionPhase.FlyingAwayFromExplosion;
    }

    /// <summary>
    /// Each update scrolls sideways, turns the floor one step and narrows the zoom; once the zoom
    /// falls below MinimumZoom, a 192-update hold begins instead of narrowing further.
    /// </summary>
    internal void RunFlyingAwayFromExplosion()
    {
        FloorScroll = FloorScroll.WithX(FloorScroll.X + CeresDestructionSceneDefinitions.Motion.FlyAwayScroll);
        angle = angle.TurnedBySteps(-1);
        if (Zoom < CeresDestructionSceneDefinitions.Motion.MinimumZoom)
        {
            phaseHold = UpdateCountdown.Lasting(192);
            Phase = CeresDestructionPhase.HoldAfterExplosion;
            return;
        }

        Zoom = Zoom.Narrowed(CeresDestructionSceneDefinitions.Motion.SlowZoomStep);
    }

    internal void RunHoldAfterExplosion()
    {
        // The fade cadence is set to every second update before fade-out, so darkening takes place
        // on alternate updates.
        if (phaseHold.Step())
        {
            fade.StepEvery(2);
            Phase = CeresDestructionPhase.FadeOutCeres;
        }
    }

    internal void RunFadeOutCeres()
    {
        // Does nothing until the fade has fully darkened. Then the Samus-aboard outcome stops
        // music and finishes, and the other outcome continues to the Zebes reveal.
        if (!fade.Darken())
            return;

        if (WithSamus)
        {
            audio.QueueMusic(MusicRequest.Stop);
            Phase = CeresDestructionPhase.Finished;
            return;
        }

        Phase = CeresDestructionPhase.FlyToZebesInitial;
    }

    internal void RunFlyToZebesInitial()
    {
        SetupZebesReveal();
        Phase = CeresDestructionPhase.FadeInZebes;
    }

    internal void RunFadeInZebes()
    {
        // Pixelation keeps shrinking during the fade-in. Its completion result is ignored here, so
        // the reveal continues in the next phase even if the blocks reach width 1 early.
        StepRevealPixelation();
        if (fade.Brighten())
            Phase = CeresDestructionPhase.RemoveZebesPixelation;
    }

    internal void RunRemoveZebesPixelation()
    {
        // Floor actors are set up, and Phase becomes PlanetZebesTitle, only on the due step where
        // the block width comes back to 1.
        if (StepRevealPixelation())
            SetupZebesFloorActors();
    }

    internal void RunPlanetZebesTitle()
    {
        // Title phase only animates reveal actors; the StartFlyingToZebes cue, handled in
        // ZebesCueHandlers, is what moves to the next phase.
        StepZebesActors(ZebesActorsMotion.Holding);
    }

    internal void RunFlyingTowardZebes()
    {
        // Zoom widens until it reaches ZebesApproachZoomLimit; the update that finds it reached
        // switches to turning, and actors still step in that update.
        FloorScroll += CeresDestructionSceneDefinitions.Motion.ZebesApproachScroll;
        if (Zoom < CeresDestructionSceneDefinitions.Motion.ZebesApproachZoomLimit)
            Zoom = Zoom.Widened(CeresDestructionSceneDefinitions.Motion.NearZebesZoomStep);
        else
            Phase = CeresDestructionPhase.TurningTowardZebes;
        StepZebesActors(ZebesActorsMotion.Holding);
    }

    internal void RunTurningTowardZebes()
    {
        FloorScroll += CeresDestructionSceneDefinitions.Motion.ZebesApproachScroll;
        // Turning continues, with the zoom widening and the floor turning one step per update,
        // until the whole-pixel scroll X drops below -128.
        if (FloorScroll.X.WholePixels < -128)
        {
            Phase = CeresDestructionPhase.ClosingInOnZebes;
        }
        else
        {
            Zoom = Zoom.Widened(CeresDestructionSceneDefinitions.Motion.SlowZoomStep);
            angle = angle.TurnedBySteps(-1);
        }
        StepZebesActors(ZebesActorsMotion.Holding);
    }

    internal void RunClosingInOnZebes()
    {
        FloorScroll += CeresDestructionSceneDefinitions.Motion.ZebesCloseInScroll;
        if (Zoom < CeresDestructionSceneDefinitions.Motion.FarZebesZoomLimit)
        {
            Zoom = Zoom.Widened(CeresDestructionSceneDefinitions.Motion.FastZoomStep);
        }
        else
        {
            // At the far zoom limit the view changes to the close Zebes shot, which draws sprites
            // only, and a 64-update hold starts.
            View = CeresDestructionView.ZebesClose;
            phaseHold = UpdateCountdown.Lasting(64);
            Phase = CeresDestructionPhase.HoldCloseZebes;
        }
        StepZebesActors(ZebesActorsMotion.Holding);
    }

    internal void RunHoldCloseZebes()
    {
        StepZebesActors(ZebesActorsMotion.Holding);
        if (phaseHold.Step())
            Phase = CeresDestructionPhase.SlideZebesSceneAway;
    }

    internal void RunSlideZebesSceneAway()
    {
        // Phase ends inside StepZebesActors when a scene-completing slider moves past the top
        // edge.
        StepZebesActors(ZebesActorsMotion.SlidingAway);
    }

    private void StepActorsColoursAndCount()
    {
        // Ceres actors only move during the Ceres phases; the frame counter advances on every
        // update after the opening wait and sets the pixelation cadence.
        if (CeresDestructionPhaseGroups.CeresScene.Contains(Phase))
            StepCeresActors();
        ColourEffects.StepScreen();
        cinematicFrameCounter++;
    }

    /// <summary>
    /// Builds the station scene from scratch: resets colour effects to the navigation-light effect
    /// and recreates one actor per role in DestructionSpawnOrder at its artwork place. It then
    /// resets Phase to WaitForMusicQueue.
    /// </summary>
    private void SetupCeresDestruction()
    {
        IntroCinematicArtwork artwork = this.Artwork;
        View = CeresDestructionView.Station;
        Backdrop = artwork.CeresFlight.Backdrop;
        ColourEffects = ColourEffectSystem.ForScreen();
        ColourEffects.StartScreen(ColourEffectId.CutsceneCeresNavigationLightsBackground);
        ceresActors.Clear();
        foreach (CeresDestructionActorRole role in CeresDestructionActorDefinitions.DestructionSpawnOrder)
        {
            CeresDestructionActorDefinition definition = CeresDestructionActors.InitialActor(role);
            ceresActors.Add(new CeresDestructionActor(
                definition,
                CreateActor(definition, artwork.CeresDestruction.DestructionActors[role].Place)));
        }
        Phase = CeresDestructionPhase.WaitForMusicQueue;
    }

    /// <summary>
    /// Resets the floor view (scroll, angle, zoom) and fades from black on a two-update cadence.
    /// Ceres actors are cleared, so the scene starts from the pixelated planet picture alone.
    /// </summary>
    private void SetupZebesReveal()
    {
        View = CeresDestructionView.ZebesReveal;
        ColourEffects = ColourEffectSystem.ForScreen();
        ColourEffects.StartScreen(ColourEffectId.CutsceneGunshipEngineFlicker);
        ceresActors.Clear();
        FloorScroll = FixedVector<FloorPixels>.Zero;
        angle = RotationAngle.Zero;
        Zoom = FloorZoom.OwnSize;
        fade.Show(DisplayBrightness.Black);
        fade.StepEvery(2);
        // Starting at 9, eight due pixelation steps bring the width to 1 (9→8→…→1), which ends the
        // reveal.
        revealBlockWidth = 9;
    }

    private void SetupZebesFloorActors()
    {
        View = CeresDestructionView.ZebesApproach;
        // Scroll is moved to X 128, Y -104 in whole pixels for the approach shot before any reveal
        // actor is created.
        FloorScroll = new(FloorScroll.X.WithWholePixels(128), FloorScroll.Y.WithWholePixels(-104));
        angle = CeresDestructionSceneDefinitions.Motion.ApproachAngle;
        Zoom = FloorZoom.OwnSize;
        revealSliders.Clear();
        revealCaptions.Clear();
        foreach (ZebesRevealActorRole role in CeresDestructionActorDefinitions.RevealSpawnOrder)
        {
            CeresDestructionActorDefinition definition = CeresDestructionActors.ZebesActor(role);
            CinematicActor<CeresAnimation, CinematicSpritePose, CeresCue> sprite = CreateZebesSprite(role, definition);
            // Definitions with a slide acceleration become sliders, which can later slide off; the
            // rest become captions.
            if (definition.SlideAcceleration is { } acceleration)
                revealSliders.Add(new ZebesRevealSlider(definition, sprite, acceleration));
            else
                revealCaptions.Add(new ZebesRevealCaption(sprite));
        }
        Phase = CeresDestructionPhase.PlanetZebesTitle;
    }

    private void StepInitialDrift()
    {
        FloorScroll += CeresDestructionSceneDefinitions.Motion.CeresDrift;
    }

    /// <summary>
    /// Changes the width only on due frames of cinematicFrameCounter. Width 1 wraps to 16, any
    /// other width drops by one, and it returns true only on the step that lands on 1. From 1 this
    /// takes 15 more due steps to return to 1.
    /// </summary>
    private bool StepRevealPixelation()
    {
        if (!CeresCinematicCadenceDefinitions.RevealPixelationStep.IsDue(cinematicFrameCounter))
            return false;

        revealBlockWidth = revealBlockWidth == 1 ? 16 : revealBlockWidth - 1;
        return revealBlockWidth == 1;
    }

    private static CinematicActor<CeresAnimation, CinematicSpritePose, CeresCue> CreateActor(
        CeresDestructionActorDefinition definition,
        Offset16<ScreenPixels> start)
        => new(
            start,
            CeresShades.Drawn(definition.Colouring),
            CeresAnimations.Scenes,
            definition.Animation)
        {
            DriftLoopWidth = definition.DriftsRoundLoop ? CeresDestructionSceneDefinitions.DriftLoopWidth : null
        };
    private CinematicActor<CeresAnimation, CinematicSpritePose, CeresCue> CreateZebesSprite(
        ZebesRevealActorRole role,
        CeresDestructionActorDefinition definition)
        => CreateActor(definition, Artwork.CeresDestruction.RevealActors[role].Place);

    private void StepCeresActors()
    {
        // The spawner is stepped first, so explosions it adds are appended and then reached by the
        // backward loop in the same update.
        if (explosionSpawner.IsActive)
            explosionSpawner.Step(HandleExplosionSpawnerCue);

        // Runs backward so RemoveAt on a finished actor does not shift the indices still to be
        // visited.
        for (int i = ceresActors.Count - 1; i >= 0; i--)
        {
            CeresSceneActor actor = ceresActors[i];
            actor.Move();
            actor.Sprite.Step();
            if (!actor.Sprite.IsActive)
                ceresActors.RemoveAt(i);
        }
    }

    private IdentityTable<CeresExplosionSpawnerCue, Action> ExplosionSpawnerCueHandlers
        => explosionSpawnerCueHandlers ??= new(new Dictionary<CeresExplosionSpawnerCue, Action>
        {
            [CeresExplosionSpawnerCue.SpawnInitialWave] = () =>
            {
                foreach (CeresExplosionPlacement placement in CeresExplosionDefinitions.InitialWave)
                    SpawnCeresExplosion(CeresExplosionDefinitions.InitialActor, placement);
            },
            [CeresExplosionSpawnerCue.SpawnRepeatingBlast] = () =>
                SpawnCeresExplosion(
                    CeresExplosionDefinitions.RepeatingActor,
                    new CeresExplosionPlacement(repeatingBlastPlacesLeft.Dequeue(), 1)),
            [CeresExplosionSpawnerCue.SpawnFinalWave] = () =>
            {
                foreach (CeresExplosionPlacement placement in CeresExplosionDefinitions.FinalWave)
                    SpawnCeresExplosion(CeresExplosionDefinitions.FinalWaveActor, placement);
            },
        });

    /// <summary>
    /// Throws if a cue has no handler, since the table lookup has no fallback.
    /// </summary>
    private void HandleExplosionSpawnerCue(CeresExplosionSpawnerCue cue)
        => ExplosionSpawnerCueHandlers[cue]();

    private void SpawnFinalCeresExplosion()
    {
        // Screen position is the floor centre minus the whole-pixel scroll. With the initial
        // scroll of (-44, -112) it lands 44 pixels right of and 112 below the centre.
        int centerX = CeresDestructionSceneDefinitions.CeresFloorCenter.X - this.FloorScroll.X.WholePixels;
        int centerY = CeresDestructionSceneDefinitions.CeresFloorCenter.Y - this.FloorScroll.Y.WholePixels;

        this.stationExplosion.Spawn(Offset16<ScreenPixels>.Of(centerX, centerY));
        audio.QueueSound(SamusSound.PowerBombExplosion, SoundRequestPriority.Essential);
        this.ceresActors.Add(new CeresBlast(
            new CinematicActor<CeresAnimation, CinematicSpritePose, CeresCue>(
                Offset16<ScreenPixels>.Of(centerX, centerY),
                CeresShades.Drawn(CeresSpriteColouring.Explosions),
                CeresAnimations.Scenes,
                CeresExplosionDefinitions.StationBlastActor.Animation)));
        // The view switches only after the blast is spawned, to the explosion floor with Samus or
        // to a sprites-only view without him.
        this.ShowFinalExplosion();
    }

    private void SpawnCeresExplosion(
        CinematicActorDefinition<CeresAnimation> definition,
        CeresExplosionPlacement placement)
    {
        CinematicActor<CeresAnimation, CinematicSpritePose, CeresCue> blast = new(
            Offset16<ScreenPixels>.Of(
                CeresDestructionSceneDefinitions.CeresFloorCenter.X - this.FloorScroll.X.WholePixels + placement.Offset.X,
                CeresDestructionSceneDefinitions.CeresFloorCenter.Y - this.FloorScroll.Y.WholePixels + placement.Offset.Y),
            CeresShades.Drawn(CeresSpriteColouring.Explosions),
            CeresAnimations.Scenes,
            definition.Animation);
        // The placement delay holds the blast before its first animation step, which staggers the
        // explosions within a wave.
        blast.DelayFirstStep(placement.DelayFrames);
        this.ceresActors.Add(new CeresBlast(blast));
    }

    private void StepZebesActors(ZebesActorsMotion motion)
    {
        // Captions are stepped backward and may be removed. A cue fired during this step can
        // create the Japanese subtitle.
        for (int i = revealCaptions.Count - 1; i >= 0; i--)
        {
            ZebesRevealCaption caption = revealCaptions[i];
            caption.Sprite.Step(HandleZebesCue);
            if (!caption.Sprite.IsActive)
                revealCaptions.RemoveAt(i);

            // Any subtitle waiting to be added is stepped once and appended at the end, where this
            // backward loop will not revisit it. A subtitle requested by a slider cue waits for
            // the caption pass of a later update.
            if (spawnedSubtitle is { } subtitle)
            {
                spawnedSubtitle = null;
                subtitle.Sprite.Step(HandleZebesCue);
                revealCaptions.Add(subtitle);
            }
        }

        for (int i = revealSliders.Count - 1; i >= 0; i--)
        {
            ZebesRevealSlider slider = revealSliders[i];
            if (motion == ZebesActorsMotion.SlidingAway)
            {
                slider.Slide();
                // Once a sliding sprite is above -128, a scene-completing slider finishes the
                // cinematic and stops stepping the remaining sliders this update; any other slider
                // is deleted without a further step.
                if (slider.Sprite.ScreenPlace.Y < -128)
                {
                    if (slider.Definition.CompletesScene)
                    {
                        Phase = CeresDestructionPhase.Finished;
                        return;
                    }

                    slider.Sprite.Delete();
                    revealSliders.RemoveAt(i);
                    continue;
                }
            }

            slider.Sprite.Step(HandleZebesCue);
            if (!slider.Sprite.IsActive)
                revealSliders.RemoveAt(i);
        }
    }

    private IdentityTable<CeresCue, Action> ZebesCueHandlers
        => zebesCueHandlers ??= new(new Dictionary<CeresCue, Action>
        {
            [CeresCue.FadeInZebesTitle] = () =>
                ColourEffects.StartScreen(ColourEffectId.FadeInPlanetZebesText),
            [CeresCue.FadeOutZebesTitle] = () =>
                ColourEffects.StartScreen(ColourEffectId.FadeOutPlanetZebesText),
            [CeresCue.SpawnJapaneseTitleIfNeeded] = () =>
            {
                if (language == TextLanguage.Japanese)
                    spawnedSubtitle = new ZebesRevealCaption(CreateZebesSprite(
                        ZebesRevealActorRole.JapaneseSubtitle,
                        CeresDestructionActors.ZebesActor(ZebesRevealActorRole.JapaneseSubtitle)));
            },
            [CeresCue.StartFlyingToZebes] = () =>
            {
                // Sets the approach shot before the flight phases: X 62, Y -112 whole pixels, the
                // approach angle and minimum zoom.
                FloorScroll = new(FloorScroll.X.WithWholePixels(62), FloorScroll.Y.WithWholePixels(-112));
                angle = CeresDestructionSceneDefinitions.Motion.ApproachAngle;
                Zoom = CeresDestructionSceneDefinitions.Motion.MinimumZoom;
                Phase = CeresDestructionPhase.FlyingTowardZebes;
            },
        });

    private void HandleZebesCue(CeresCue cue)
        => ZebesCueHandlers[cue]();

    public LayeredScene ComposeScene()
    {
        // Sprite draws are rebuilt before the layers are chosen, since each view's layers
        // reference the same sprites layer.
        PrepareRenderSprites();
        SpritesLayer sprites = new(screenSprites.Draws, SpriteBlend.Drawn, null);

        DisplayLayer[] layers = View switch
        {
            CeresDestructionView.BeforeStation
                or CeresDestructionView.StationCleared
                or CeresDestructionView.ZebesClose => new DisplayLayer[] { sprites },
            CeresDestructionView.Station => TurningFloorLayers(CeresFloorShot.Station, sprites),
            CeresDestructionView.GunshipLeavingExplosion => TurningFloorLayers(CeresFloorShot.Explosion, sprites),
            CeresDestructionView.ZebesApproach => TurningFloorLayers(CeresFloorShot.ZebesApproach, sprites),
            CeresDestructionView.ZebesReveal => new DisplayLayer[]
            {
                new PicturedPlaneLayer(CeresCinematicPictures.Zebes(spriteSheets), Offset16<PlanePixels>.Zero)
                {
                    Pixelation = new BackgroundPixelation(revealBlockWidth)
                }
            },
            _ => throw new InvalidOperationException($"Undefined {nameof(CeresDestructionView)} {View}."),
        };

        // The additive blast layer, when present, goes after every view layer.
        ColourAddWindowLayer? blast = CaptureStationExplosion();
        if (blast is not null)
            layers = [.. layers, blast];

        // Backdrop fills the frame behind the layers, and the fade level dims the whole scene.
        return new LayeredScene(new FramePaint((ShownColour)Backdrop), layers, fade.Level);
    }

    private DisplayLayer[] TurningFloorLayers(CeresFloorShot shot, SpritesLayer sprites)
    {
        // During Ceres phases the floor rotates about the Ceres centre and comes before sprites in
        // the layer list. Afterwards it uses the Zebes centre and the order is reversed.
        bool ceresScene = CeresDestructionPhaseGroups.CeresScene.Contains(Phase);
        TurningFloorLayer floor = new(
            FloorView.Turned(
                angle,
                Zoom,
                ceresScene ? CeresDestructionSceneDefinitions.CeresFloorCenter : CeresDestructionSceneDefinitions.ZebesFloorCenter,
                FloorScroll.Whole,
                FloorOverflowMode.Transparent),
            CeresFloors.Of(spriteSheets, shot).Shaded(FloorShading),
            FloorColorBlend.None);

        if (!ceresScene)
            return [sprites, floor];
        return [floor, sprites];
    }

    /// <summary>
    /// Starts from standard shading and overlays each floor colour group whose colour effect
    /// currently has a frame. A later group in FloorColours overrides an earlier one where they
    /// overlap.
    /// </summary>
    internal PictureShading FloorShading
    {
        get
        {
            PictureShading shading = PictureShading.Standard;
            foreach (ColourEffectColours colours in CeresDestructionSceneDefinitions.FloorColours)
            {
                if (ColourEffects.FrameOf(colours) is { } frame)
                    shading = shading.With(ColourEffectShades.Of(colours, frame));
            }
            return shading;
        }
    }

    private PictureShading ActorShading(PictureShade drawn)
    {
        PictureShading shading = PictureShading.Shaded(drawn);
        // Matches faded colours by drawn shade; the nullable cast makes no match yield null.
        // SingleOrDefault throws if two entries map to the same shade.
        ColourEffectColours? faded = CeresDestructionSceneDefinitions.FadedColours
            .Where(pair => CeresShades.Drawn(pair.Key) == drawn)
            .Select(pair => (ColourEffectColours?)pair.Value)
            .SingleOrDefault();

        if (faded is { } colours && ColourEffects.FrameOf(colours) is { } frame)
            shading = shading.With(ColourEffectShades.Of(colours, frame));
        return shading;
    }

    private ColourAddWindowLayer? CaptureStationExplosion()
        => stationExplosion.Capture();

    private void PrepareRenderSprites()
    {
        screenSprites.BeginFrame();

        // In Ceres phases, actors flagged DrawnLast are moved after the others. Sliders and then
        // captions follow all Ceres actors.
        IEnumerable<CeresSceneActor> orderedActors = CeresDestructionPhaseGroups.CeresScene.Contains(Phase)
            ? ceresActors.Where(actor => !actor.DrawnLast).Concat(ceresActors.Where(actor => actor.DrawnLast))
            : ceresActors;

        IEnumerable<CinematicActor<CeresAnimation, CinematicSpritePose, CeresCue>> drawn = orderedActors
            .Select(actor => actor.Sprite)
            .Concat(revealSliders.Select(actor => actor.Sprite))
            .Concat(revealCaptions.Select(caption => caption.Sprite));

        foreach (CinematicActor<CeresAnimation, CinematicSpritePose, CeresCue> sprite in drawn)
            CinematicPoseActors.Draw<CeresAnimation, CeresCue>(sprite, screenSprites, Sprites);

        screenSprites.FinishFrame();
    }

    private void ShowFinalExplosion()
        => View = WithSamus ? CeresDestructionView.GunshipLeavingExplosion : CeresDestructionView.StationCleared;
    /// <summary>
    /// True only once the audio queue holds no pending music requests.
    /// </summary>
    private bool MusicQueueFinished()
        => !this.audio.HasQueuedMusic;
}
