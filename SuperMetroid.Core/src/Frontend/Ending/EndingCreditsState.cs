/*
 * Runs the ending cinematic as a chain of scenes, one update at a time. Step asks the current
 * EndingScene to step against this object, and the per-phase Cast and Step methods move on by
 * calling Enter or Show, which replace Scene and may reset PhaseHold. The helpers built in the
 * constructor all share one screen, one sprite list and one stage, so what one changes the others
 * and the picture builders see. Colour effects, post-credits shooting stars and CinematicFrame
 * advance only on updates the scene reports as run. The methods at the end build the layered
 * pictures from installed sprite sheets, each tinted by its scenery shading.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// The ending sequence: the cloud escapes, the planet's explosion, the flyaway, the credits roll
/// and the post-credits reward, stepped one update at a time.
/// </summary>
internal sealed partial class EndingCreditsState : IFrontendScreen, IEndingActorScene
{
    /// <summary>
    /// Gates phases on pending music, and queues the shot sound and the credits music.
    /// </summary>
    private readonly AudioQueues audio;
    /// <summary>
    /// This one screen is handed to every helper, so their colour and picture changes land in the
    /// same place.
    /// </summary>
    internal readonly EndingScreen screen = new();
    /// <summary>
    /// Shared with the stage, explosion, escape scenes and credits roll; StepRewardReveal empties
    /// it before the reward gesture.
    /// </summary>
    internal readonly List<EndingSprite> sprites = [];

    /// <summary>
    /// Index n holds the animation for digit n, so a clear-time digit value can index this array
    /// directly.
    /// </summary>
    internal static readonly EndingSceneAnimation[] ClearTimeDigitAnimations =
    [
        EndingSceneAnimation.ClearTimeDigit0,
        EndingSceneAnimation.ClearTimeDigit1,
        EndingSceneAnimation.ClearTimeDigit2,
        EndingSceneAnimation.ClearTimeDigit3,
        EndingSceneAnimation.ClearTimeDigit4,
        EndingSceneAnimation.ClearTimeDigit5,
        EndingSceneAnimation.ClearTimeDigit6,
        EndingSceneAnimation.ClearTimeDigit7,
        EndingSceneAnimation.ClearTimeDigit8,
        EndingSceneAnimation.ClearTimeDigit9
    ];

    /// <summary>
    /// Only artwork pieces that differ from the previous set are rebound, so unchanged text,
    /// backdrops or sheets are not installed again.
    /// </summary>
    void IFrontendScreen.BindArtwork(GameArtwork previous, GameArtwork artwork)
    {
        Ensure.NotNull(previous);
        Ensure.NotNull(artwork);
        if (previous.ScreenContent != artwork.ScreenContent)
            InstalledArtwork.BindEndingText(artwork.ScreenContent.EndingText);
        if (previous.EndingBackdrops != artwork.EndingBackdrops)
            InstalledArtwork.BindBackdrops(artwork.EndingBackdrops);
        if (previous.SpriteSheets != artwork.SpriteSheets)
            InstalledArtwork.BindSpriteSheets(artwork.SpriteSheets);
    }

    /// <summary>
    /// The sequence opens in the setup phase with a 9-update hold, which CastSetupEscapeFromZebes
    /// counts down before building the first escape.
    /// </summary>
    internal EndingScene Scene { get; set; } = new EndingCastScene(EndingCreditsPhase.SetupEscapeFromZebes);
    internal UpdateCountdown PhaseHold { get; set; } = UpdateCountdown.Lasting(9);

    /// <summary>The cinematic's own counter: advances exactly while its castlists run, never on held updates.</summary>
    internal int CinematicFrame { get; private set; }

    public EndingCreditsPhase Phase => Scene.Phase;
    public FloorZoom FloorZoom => Stage.Floor.Zoom;
    public bool ShowsExplodingPlanet => Stage.ShowsExplodingPlanet;

    /// <summary>
    /// True while the opening setup phase is holding and its hold has already aged past zero.
    /// </summary>
    internal bool IsWaitingOutDisplayFrame =>
        Phase == EndingCreditsPhase.SetupEscapeFromZebes && PhaseHold.Age > 0;
    internal EndingStage Stage { get; }
    internal EndingFlyaway Flyaway { get; }
    internal EndingZebesExplosion Explosion { get; }
    internal EndingArtwork InstalledArtwork { get; }
    internal EndingEscapeScenes EscapeScenes { get; }
    internal EndingCreditsRoll CreditsRoll { get; }

    public EndingCreditsState(
        AudioQueues audio,
        EndingCreditsSetup setup,
        EndingTypewriterText endingText,
        EndingBackdrops backdrops,
        InstalledSpriteSheets spriteSheets)
    {
        this.audio = Ensure.NotNull(audio);
        Ensure.NotNull(setup);

        // Stage is built first because every later helper takes it, and InstalledArtwork is built
        // before EscapeScenes and CreditsRoll because both take it.
        Stage = new EndingStage(setup.GameTimeHours, screen, sprites, backdrops);
        InstalledArtwork = new EndingArtwork(Stage, endingText, spriteSheets);
        Flyaway = new EndingFlyaway(setup.CrittersEscaped, screen, Stage);
        Explosion = new EndingZebesExplosion(screen, sprites, Stage);
        EscapeScenes = new EndingEscapeScenes(
            audio, setup.GameTimeHours, setup.GameTimeMinutes, screen, sprites, Stage, InstalledArtwork);
        CreditsRoll = new EndingCreditsRoll(setup.Inventory, setup.Language, screen, sprites, Stage, InstalledArtwork);
    }

    /// <summary>
    /// Without a hold argument the current PhaseHold is left as it is; the second overload starts a
    /// fresh countdown.
    /// </summary>
    private void Enter(EndingCastPhase phase) => Show(new EndingCastScene(phase));
    private void Enter(EndingCastPhase phase, int holdUpdates) => Show(new EndingCastScene(phase), holdUpdates);

    private void Show(EndingScene scene) => Scene = Ensure.NotNull(scene);

    /// <summary>
    /// The new countdown is set before the scene changes, so the next scene's first update counts
    /// against it.
    /// </summary>
    private void Show(EndingScene scene, int holdUpdates)
    {
        PhaseHold = UpdateCountdown.Lasting(holdUpdates);
        Show(scene);
    }

    /// <inheritdoc />
    public void Step()
    {
        // A held update returns here, so colour effects, shooting stars and CinematicFrame stay
        // put, and any floor turn keyed to the frame does not skip ahead.
        if (!Scene.Step(this))
            return;

        Stage.ColourEffects.StepScreen();
        // Shooting stars move only in post-credits phases, on the same run updates as the colour
        // effects.
        if (EndingCreditsPhaseGroups.PostCredits.Contains(Phase))
            CreditsRoll.ShootingStars.Step();
        CinematicFrame++;
    }

    /// <summary>
    /// The reward chain runs gesture, then jump, then shot, then white flash, then logo, each
    /// entered when the previous piece's Step reports it is done.
    /// </summary>
    internal void StepGesture(EndingRewardGestureScene scene)
    {
        if (scene.Gesture.Step())
            Show(new EndingRewardJumpScene(new EndingRewardJump(Stage.EndingReward)));
    }

    internal void StepJump(EndingRewardJumpScene scene)
    {
        EndingRewardJump jump = scene.Jump;
        if (jump.Step())
        {
            Show(new EndingPostShotScene(jump, new EndingPostShot()));
            audio.QueueSound(EndingPostShotDefinitions.ShotSound, EndingPostShotDefinitions.ShotSoundPriority);
        }
    }

    internal void StepPostShot(EndingPostShotScene scene)
    {
        EndingRewardJump jump = scene.Jump;
        // The shot is stepped before the jump, but the jump still advances on the update the shot
        // fires.
        bool fired = scene.Shot.Step(screen);
        jump.Step();
        if (fired)
            Show(new EndingWhiteFlashScene(jump, CreditsRoll.BeginPostCreditsWhiteFlash()), 32);
    }

    internal void StepWhiteFlash(EndingWhiteFlashScene scene)
    {
        scene.Flash.Fade();
        scene.Jump.Step();
        // The flash fades and the jump keeps moving until the 32-update hold runs out, and then
        // the logo takes over.
        if (PhaseHold.Count())
            Show(new EndingLogoScene(CreditsRoll.FinishPostCreditsWhiteFlash()));
    }

    internal bool CastSetupEscapeFromZebes()
    {
        // While the opening hold lasts, each update only counts it down and returns false, so Step
        // skips its extras; once the hold is over, the side-cloud escape is set up.
        if (!PhaseHold.IsOver)
        {
            PhaseHold.Count();
            return false;
        }
        EscapeScenes.SetupSideCloudEscape();
        Enter(EndingCreditsPhase.WaitForEscapeMusic);
        return true;
    }

    internal bool CastWaitForEscapeMusic()
    {
        // Nothing starts until the audio queue has no music left, then the lava and crust colour
        // effects begin and the screen is set to black with a fast fade, so the next phase
        // brightens from black.
        if (!audio.HasQueuedMusic)
        {
            Stage.ColourEffects.StartScreen(ColourEffectId.ExplodingZebesLava);
            Stage.ColourEffects.StartScreen(ColourEffectId.FadeOutExplodingZebesCrust);
            Stage.Fade.Show(DisplayBrightness.Black);
            Stage.StartFastFade();
            Enter(EndingCreditsPhase.FadeInSideCloudEscape);
        }
        return true;
    }

    internal bool CastFadeInSideCloudEscape()
    {
        // Each escape phase turns and widens the floor, moves the actors, and only then checks its
        // fade or zoom exit.
        StepAtmosphericTransform(EndingMotionDefinitions.SideCloudEscapeZoomStep);
        StepActors();
        if (Stage.Fade.Brighten())
            Enter(EndingCreditsPhase.SideCloudEscape);
        return true;
    }

    internal bool CastSideCloudEscape()
    {
        StepAtmosphericTransform(EndingMotionDefinitions.SideCloudEscapeZoomStep);
        StepActors();
        // The escape ends once the floor zoom reaches EscapeEndZoom; a fast fade then starts for
        // the darkening phase.
        if (Stage.Floor.Zoom >= EndingMotionDefinitions.EscapeEndZoom)
        {
            Stage.StartFastFade();
            Enter(EndingCreditsPhase.FadeOutSideCloudEscape);
        }
        return true;
    }

    internal bool CastFadeOutSideCloudEscape()
    {
        StepAtmosphericTransform(EndingMotionDefinitions.SideCloudEscapeZoomStep);
        StepActors();
        // The next shot is set up only after the fade reports fully dark, so the change of scenery
        // is not seen.
        if (Stage.Fade.Darken())
        {
            EscapeScenes.SetupTopAndBottomCloudEscape();
            Enter(EndingCreditsPhase.FadeInTopAndBottomCloudEscape);
        }
        return true;
    }

    internal bool CastFadeInTopAndBottomCloudEscape()
    {
        StepAtmosphericTransform(EndingMotionDefinitions.TopAndBottomCloudEscapeZoomStep);
        StepActors();
        if (Stage.Fade.Brighten())
            Enter(EndingCreditsPhase.TopAndBottomCloudEscape);
        return true;
    }

    internal bool CastTopAndBottomCloudEscape()
    {
        StepAtmosphericTransform(EndingMotionDefinitions.TopAndBottomCloudEscapeZoomStep);
        StepActors();
        if (Stage.Floor.Zoom >= EndingMotionDefinitions.EscapeEndZoom)
        {
            Stage.StartFastFade();
            Enter(EndingCreditsPhase.FadeOutTopAndBottomCloudEscape);
        }
        return true;
    }

    internal bool CastFadeOutTopAndBottomCloudEscape()
    {
        StepAtmosphericTransform(EndingMotionDefinitions.TopAndBottomCloudEscapeZoomStep);
        StepActors();
        if (Stage.Fade.Darken())
        {
            // The explosion is set up while the screen is dark, as with the earlier escape shots.
            Explosion.SetupZebesExplosion();
            Enter(EndingCreditsPhase.FadeInZebesExplosion);
        }
        return true;
    }

    internal bool CastFadeInZebesExplosion()
    {
        StepExplosionCrossfade();
        StepActors();
        if (Stage.Fade.Brighten())
            Enter(EndingCreditsPhase.ZebesExplosionCrossfade);
        return true;
    }

    /// <summary>
    /// This phase has no exit of its own; StepExplosionCrossfade moves to the hold when the
    /// crossfade completes.
    /// </summary>
    internal bool CastZebesExplosionCrossfade()
    {
        StepExplosionCrossfade();
        StepActors();
        return true;
    }

    /// <summary>
    /// Counts the 16-update hold set by StepExplosionCrossfade, then lets the explosion animation
    /// play.
    /// </summary>
    internal bool CastZebesExplosionHold()
    {
        StepActors();
        if (PhaseHold.Count())
            Enter(EndingCreditsPhase.ZebesExplosionAnimation);
        return true;
    }

    /// <summary>
    /// Left only through the EndZebesExplosion cue that HandleSceneCue receives from an actor.
    /// </summary>
    internal bool CastZebesExplosionAnimation()
    {
        StepActors();
        return true;
    }

    /// <summary>
    /// When the cue's hold runs out, music is stopped, the credits data set is loaded and the
    /// credits track is scheduled after CreditsSongDelay.
    /// </summary>
    internal bool CastWaitForPlanetEscapeMusic()
    {
        StepActors();
        if (PhaseHold.Count())
        {
            audio.QueueMusic(MusicRequest.Stop);
            audio.QueueMusic(MusicRequest.LoadDataSet(MusicDataSet.Credits));
            audio.ScheduleMusic(
                MusicRequest.SelectTrack(MusicTrack.Credits), EndingSequenceDefinitions.Music.CreditsSongDelay);
            Enter(EndingCreditsPhase.WaitForPlanetEscapeMusicQueue);
        }
        return true;
    }

    internal bool CastWaitForPlanetEscapeMusicQueue()
    {
        StepActors();
        // The flyaway starts only after the stop and load requests have drained from the music
        // queue.
        if (!audio.HasQueuedMusic)
        {
            Flyaway.SetupPlanetEscape();
            Enter(EndingCreditsPhase.PlanetEscapeFast);
        }
        return true;
    }

    internal bool CastPlanetEscapeFast()
    {
        StepActors();
        if (Flyaway.StepPlanetEscapeFast())
            Enter(EndingCreditsPhase.PlanetEscapeSlow);
        return true;
    }

    internal bool CastPlanetEscapeSlow()
    {
        StepActors();
        // The next phase is entered before the animals are released, so the release happens on the
        // update the phase changes.
        if (Flyaway.StepPlanetEscapeSlow())
        {
            Enter(EndingCreditsPhase.PlanetEscapeAccelerating);
            Flyaway.ReleaseEscapedAnimals(this);
        }
        return true;
    }

    internal bool CastPlanetEscapeAccelerating()
    {
        StepActors();
        // The accelerating climb is given CinematicFrame, so it follows the frame counter that
        // held updates do not advance.
        if (Flyaway.StepPlanetEscapeAccelerating(CinematicFrame))
            Enter(EndingCreditsPhase.OperationSuccessfulText);
        return true;
    }

    /// <summary>
    /// Left only through the TransitionToCredits cue, which starts the fast fade to credits.
    /// </summary>
    internal bool CastOperationSuccessfulText()
    {
        StepActors();
        return true;
    }

    internal bool CastFadeOutToCredits()
    {
        StepActors();
        if (Stage.Fade.Darken())
            Show(new EndingCreditsRollScene(CreditsRoll.SetupCredits()));
        return true;
    }

    /// <summary>
    /// Counts the PostCreditsBlankFrames hold set by StepCredits, then starts the post-credits
    /// fade.
    /// </summary>
    internal bool CastPostCreditsBlank()
    {
        if (PhaseHold.Count())
        {
            Stage.StartPostCreditsFade();
            Enter(EndingCreditsPhase.PostCreditsFadeIn);
        }
        return true;
    }

    internal bool CastPostCreditsFadeIn()
    {
        if (Stage.Fade.Brighten())
        {
            // The waiting backdrop fade starts at age zero, and a 32-update hold follows for the
            // shooting stars.
            CreditsRoll.FadeWaitingBackdrop(0);
            Enter(EndingCreditsPhase.PostCreditsShootingStars, 32);
        }
        return true;
    }

    internal bool CastPostCreditsShootingStars()
    {
        // The hold is counted first, so the backdrop fade gets this update's age; on the last
        // update it gets the final age before the phase changes.
        bool elapsed = PhaseHold.Count();
        CreditsRoll.FadeWaitingBackdrop(PhaseHold.Age);
        if (elapsed)
            Enter(EndingCreditsPhase.PostCreditsWaitingBackdrop, EndingSequenceDefinitions.Timing.WaitingBackdropFrames);
        return true;
    }

    internal bool CastPostCreditsWaitingBackdrop()
    {
        if (PhaseHold.Count())
        {
            InstalledArtwork.PostCreditsText.ShowNextPanel();
            // After the waiting backdrop hold, the next text panel is shown and the scene waits
            // 180 updates.
            Enter(EndingCreditsPhase.PostCreditsWaitingSamus, 180);
        }
        return true;
    }

    internal bool CastPostCreditsWaitingSamus()
    {
        if (PhaseHold.Count())
        {
            EscapeScenes.SpawnEndingRewardActors();
            // The 64-update hold set here is the reward fade length that StepRewardReveal counts.
            Show(new EndingRewardRevealScene(CreditsRoll.StartRewardFade()), 64);
        }
        return true;
    }

    /// <summary>
    /// Shared by both explosion crossfade phases; when the crossfade completes, the flyaway is
    /// prepared and a 16-update hold begins.
    /// </summary>
    private void StepExplosionCrossfade()
    {
        if (!Explosion.StepExplosionCrossfade())
            return;
        Flyaway.PrepareFlyaway();
        Enter(EndingCreditsPhase.ZebesExplosionHold, 16);
    }

    private void StepActors()
    {
        // HandleSceneCue is passed as the callback, so cues raised by actors can change phase in
        // the middle of an update.
        EscapeScenes.StepSprites(this, HandleSceneCue);
    }

    /// <summary>Dispatches one cast member's scheduled effect.</summary>
    private void HandleSceneCue(EndingSprite actor, EndingSceneCue cue)
    {
        // Only the two phase-changing cues are handled here; every other cue goes to the escape
        // scenes.
        switch (cue)
        {
            case EndingSceneCue.EndZebesExplosion:
                // The explosion ends in a white flash and a PlanetEscapeMusicWaitFrames hold
                // before the music change.
                Stage.Colours.Flash(EndingFlash.ExplosionWhiteout, RgbColor.White);
                Enter(EndingCreditsPhase.WaitForPlanetEscapeMusic, EndingSequenceDefinitions.Timing.PlanetEscapeMusicWaitFrames);
                break;
            case EndingSceneCue.TransitionToCredits:
                Stage.StartFastFade();
                Enter(EndingCreditsPhase.FadeOutToCredits);
                break;
            default:
                EscapeScenes.HandleSpriteCue(actor, cue);
                break;
        }
    }

    internal void StepCredits(CreditsScroll scroll)
    {
        scroll.Step();
        if (scroll.Finished)
        {
            CreditsRoll.SetupPostCreditsBlank();
            Enter(EndingCreditsPhase.PostCreditsBlank, EndingSequenceDefinitions.Timing.PostCreditsBlankFrames);
        }
    }

    internal void StepRewardReveal(EndingRewardRevealScene reveal)
    {
        if (reveal.CopyrightHolds)
        {
            StepActors();
            if (PhaseHold.Count())
            {
                reveal.ResumeReveal();
                // A fresh 64-update hold starts as the fade resumes, so the second pass through
                // the fade branch ends in the gesture.
                PhaseHold = UpdateCountdown.Lasting(64);
            }
            return;
        }

        CreditsRoll.StepRewardFade(reveal.Fade);
        StepActors();
        if (!PhaseHold.Count())
            return;
        if (!CreditsRoll.RewardCopyrightShown)
        {
            CreditsRoll.ShowRewardCopyright();
            reveal.HoldCopyright();
            PhaseHold = UpdateCountdown.Lasting(180);
            return;
        }
        // Every sprite is dropped before the gesture scene, so only what the reward scenes create
        // is drawn from here on.
        sprites.Clear();
        Show(new EndingRewardGestureScene(new EndingRewardGesture(Stage.EndingReward)));
    }

    internal void StepLogo(EndingLogoScene scene)
    {
        if (scene.Logo.Step(Stage.Colours))
            Show(new EndingTypingScene(CreditsRoll.StartItemPercentage()));
    }

    internal void StepItemPercentageDrop()
    {
        // The post-credits text slides down 2 pixels per update until the
        // ItemPercentageDropUpdates hold runs out; the final message is then typed.
        InstalledArtwork.PostCreditsText.Drop += 2;
        if (PhaseHold.Count())
            Show(new EndingTypingScene(CreditsRoll.StartFinalMessage()));
    }

    internal void StepTyping(EndingTypingScene scene)
    {
        // Typing anything other than the item percentage also moves the actors and never ends
        // here; item percentage typing goes to the drop once completed.
        if (!scene.Typing.TypesItemPercentage)
        {
            StepActors();
            scene.Typing.Step();
            return;
        }
        scene.Typing.Step();
        if (scene.Typing.Completed)
            Show(new EndingItemPercentageDropScene(), EndingSequenceDefinitions.Timing.ItemPercentageDropUpdates);
    }

    private void StepAtmosphericTransform(FloorZoomStep zoomStep)
    {
        // On frames the cadence marks as due, the floor turns by -1, while it widens by the
        // phase's zoom step on every update.
        if (EndingCadenceDefinitions.AtmosphereFloorTurn.IsDue(CinematicFrame))
            Stage.Floor.Turn(-1);
        Stage.Floor.Widen(zoomStep);
    }

    /// <summary>
    /// The finale display is used only when the escape scenes set an explosion display, the
    /// explosion is not whited out, and the phase comes before the planet escape.
    /// </summary>
    internal bool UsesExplosionFinaleDisplay =>
        EscapeScenes.ExplosionDisplay != EndingExplosionDisplay.None
        && !EndingCreditsPresentation.ExplosionWhiteout(this)
        && EndingCreditsPhaseGroups.BeforePlanetEscape.Contains(Phase);

    /// <summary>
    /// The escape background is on before the explosion hold and again from the planet escape
    /// onward, but off between them.
    /// </summary>
    internal bool EscapeBackgroundEnabled =>
        EndingCreditsPhaseGroups.BeforeZebesExplosionHold.Contains(Phase)
        || !EndingCreditsPhaseGroups.BeforePlanetEscape.Contains(Phase);

    /// <summary>
    /// Null when the current phase has no floor shot; otherwise the floor picture for that shot is
    /// tinted by its scenery shading.
    /// </summary>
    internal AffineFloor Floor()
    {
        if (Phase is not IEndingFloorPhase floorPhase)
            return null;
        EndingFloorShot shot = floorPhase.FloorShot;
        return EndingScreenFloor.Of(InstalledArtwork.Sheets, shot)
            .Shaded(screen.Colours.SceneryShading(EndingFloorDefinitions.Scenery[shot]));
    }

    internal LayeredScene CaptureExplosionFinale()
    {
        PicturedPlaneLayer Plane(EndingExplosionPicture picture) =>
            new(ExplosionPlane(picture), Offset16<PlanePixels>.Zero);
        // Any display other than Finale falls back to the burst layering.
        if (EscapeScenes.ExplosionDisplay != EndingExplosionDisplay.Finale)
            return CaptureExplosionBurst();
        // The eclipse is drawn, the concentric explosion goes over it, the eclipse is added on top
        // again, and then sprites from every layer (a null layer) are drawn glowing.
        DisplayLayer[] layers = [
            Plane(EndingExplosionPicture.Eclipse),
            Plane(EndingExplosionPicture.ConcentricExplosion),
            new AddedPicturedPlaneLayer(ExplosionPlane(EndingExplosionPicture.Eclipse)),
            EndingCreditsPresentation.Sprites(this, null, SpriteBlend.Glows)];
        return new LayeredScene(EndingCreditsPresentation.Paint(this), layers, Stage.Brightness);
    }

    private SpriteSheetFrame Picture(SpriteSheetId sheet, string picture)
    {
        return InstalledArtwork.SpriteSheet(sheet).Frame(picture);
    }

    /// <summary>An ending backdrop picture, tinted by the credits' scenery fade.</summary>
    internal PicturedPlane ScreenPicture(SpriteSheetId sheet, string picture, EndingScenery scenery)
    {
        return new PicturedPlane([new(Picture(sheet, picture), Offset16<PlanePixels>.Zero,
            screen.Colours.SceneryShading(scenery))]);
    }

    /// <summary>One explosion picture, whole, tinted by the scenery fade.</summary>
    private PicturedPlane ExplosionPlane(EndingExplosionPicture picture)
    {
        return new PicturedPlane([new(
            Picture(SpriteSheetId.EndingExplosionPictures, EndingPictureNames.ExplosionPicture(picture)),
            Offset16<PlanePixels>.Zero,
            screen.Colours.SceneryShading(EndingScenery.ExplosionPictures))]);
    }

    /// <summary>The wavy Samus picture, tiled across and down far enough to cover its scroll.</summary>
    internal PicturedPlane WavySamusTexture()
    {
        SpriteSheetFrame frame = Picture(SpriteSheetId.EndingWavySamusPicture, "WavySamus");
        PictureShading shading = screen.Colours.SceneryShading(EndingScenery.WavySamus);
        int width = frame.Size.X;
        int height = frame.Size.Y;

        // Covers the scroll at age 180 plus 224 rows. For example, with a 64-row frame and 300
        // covered rows, y runs 0, 64, 128, 192, 256, giving 5 rows of 3 copies at x = -width, 0
        // and width.
        int coveredRows = EndingWavySamus.VerticalScrollAtAge(180) + 224;
        ImmutableArray<PlacedPlanePicture>.Builder planes = ImmutableArray.CreateBuilder<PlacedPlanePicture>();
        for (int y = 0; y < coveredRows; y += height)
            for (int x = -width; x <= width; x += width)
                planes.Add(new(frame, Offset16<PlanePixels>.Of(x, y), shading));
        return new PicturedPlane(planes.ToImmutable());
    }

    internal PicturedPlane CreditsPlane() =>
        CreditsScroll.Plane(InstalledArtwork.SpriteSheet(SpriteSheetId.EndingCreditsRows),
            screen.Colours.SceneryShading(EndingScenery.CreditsRows));

    internal PicturedPlane WaitingPlane()
    {
        return new PicturedPlane([new(
            Picture(SpriteSheetId.EndingPostCreditsPictures, "WaitingBackdrop"),
            Offset16<PlanePixels>.Zero,
            screen.Colours.SceneryShading(EndingScenery.WaitingBackdrop))]);
    }

    /// <summary>Earlier item lines remain composed in the same backdrop.</summary>
    internal PicturedPlane PostCreditsTextPlane()
    {
        SpriteSheet sheet = InstalledArtwork.SpriteSheet(SpriteSheetId.EndingPostCreditsPictures);
        PictureShading shading = screen.Colours.SceneryShading(EndingScenery.PostCreditsText);
        EndingPostCreditsText text = InstalledArtwork.PostCreditsText;
        // Each shown item is placed at its corner pushed down by Drop, so the item percentage drop
        // moves every shown line together.
        return new PicturedPlane([.. text.Shown()
            .Select(shown => new PlacedPlanePicture(sheet.Frame(shown.Picture),
                Offset16<PlanePixels>.Of(shown.Corner.X, shown.Corner.Y + text.Drop), shading))]);
    }

    private LayeredScene CaptureExplosionBurst()
    {
        // The stars are drawn first, then the wide explosion plane and the actors, and then the
        // burst glow is added over both the plane and the actors.
        PicturedPlaneLayer plane = new(ExplosionPlane(EndingExplosionPicture.WideExplosion), Offset16<PlanePixels>.Zero);
        SpritesLayer actors = EndingCreditsPresentation.Sprites(this, EndingSpriteLayer.Actors, SpriteBlend.Drawn);
        DisplayLayer[] layers = [
            EndingCreditsPresentation.Sprites(this, EndingSpriteLayer.Stars, SpriteBlend.Drawn),
            plane,
            actors,
            new AddedPicturedPlaneLayer(ExplosionPlane(EndingExplosionPicture.BurstGlow), plane, actors)];
        return new LayeredScene(EndingCreditsPresentation.Paint(this), layers, Stage.Brightness);
    }
}
