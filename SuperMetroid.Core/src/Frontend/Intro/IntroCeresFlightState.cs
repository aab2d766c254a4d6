/*
 * Plays the intro flight toward Ceres as a frame-stepped state machine. The FlightStage object
 * held in stage decides what each Step does and which phase is reported, and a stage moves on by
 * assigning flight.stage itself. The outer Step runs the current stage first, then reads the
 * possibly new phase to move the stars and floor, step the rear-view actors or the stars, and tick
 * the screen colour effects. ComposeScene reads the same shared fields (zoom, angle, background,
 * fade, actors, stage) to build the picture. Stages follow a fixed order: load music, wait for the
 * music queue, fly into the camera, rear view, caption, fade-out, start game, finished.
 */
using System.Collections.Generic;
using System.Linq;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Frontend.CeresCinematics;
using SuperMetroid.Core.Frontend.CeresCinematics.Artwork;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Progression;
using static SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours;

namespace SuperMetroid.Core.Frontend.Intro;

internal sealed partial class IntroCeresFlightState : IStateGraphNode
{
    internal readonly AudioQueues audio;
    internal RgbColor Backdrop { get; private set; }
    internal readonly ScreenSprites screenSprites;
    /// <summary>
    /// Sprite sheet the stars and rear-view actors are drawn from; set by BindSheets.
    /// </summary>
    private SpriteSheet flightSprites;
    internal ColourEffectSystem ColourEffects { get; } = ColourEffectSystem.ForScreen();
    /// <summary>
    /// Start positions per rear-view role, read only when SetupRearView spawns the actors, so
    /// rebinding artwork later does not move actors already spawned.
    /// </summary>
    private CeresFlightActorPlacements actorLayout;
    private readonly CinematicActor<CeresAnimation, CinematicSpritePose, CeresCue> stars
        = CreateActor(CeresFlightActorDefinitions.FrontStars, CeresFlightActorDefinitions.FrontStarsStart);

    /// <summary>
    /// Grows by FrontStarAcceleration every FlyingIntoCamera frame; after n such frames it is the
    /// initial velocity plus n times the acceleration.
    /// </summary>
    private SignedEightEight starsVelocity = CeresFlightActorDefinitions.FrontStars.InitialVelocity;
    /// <summary>
    /// Scroll offset of the turning floor in whole-pixel fixed point, starting at (-72, -104) and
    /// reset to (-32, -128) when the rear view begins.
    /// </summary>
    private FixedVector<FloorPixels> background
        = new(SignedSixteenSixteen.FromWholePixels(-72), SignedSixteenSixteen.FromWholePixels(-104));
    /// <summary>
    /// Narrowed while flying into the camera, then widened in the rear view; SetupRearView does not
    /// reset it, so widening starts from the narrowed value.
    /// </summary>
    private FloorZoom zoom = CeresFlightRenderDefinitions.FrontInitialZoom;
    private RotationAngle angle = CeresFlightSceneDefinitions.FrontInitialAngle;
    /// <summary>
    /// Starts black; it is raised to full brightness once the music queue drains and darkened again
    /// in the fade-out stage.
    /// </summary>
    private readonly ScreenFade fade = new(DisplayBrightness.Black);
    /// <summary>
    /// Empty until SetupRearView fills it, so drawing or stepping it earlier does nothing.
    /// </summary>
    internal IReadOnlyList<CeresRearViewActor> RearViewActors { get; private set; } = [];
    private readonly TextLanguage language;
    private InstalledSpriteSheets floorSheets;

    /// <summary>
    /// The only record of progress; every phase query and scene choice derives from the stage
    /// instance held here.
    /// </summary>
    private FlightStage stage = InitialStage.Instance;

    /// <summary>
    /// The flight begins on its first stage, with its artwork and sheets bound, in the language its
    /// caption is shown in.
    /// </summary>
    public IntroCeresFlightState(AudioQueues audio, CeresFlightArtwork artwork, InstalledSpriteSheets sheets, TextLanguage language)
    {
        // The audio queues are checked for null before anything else is bound.
        this.audio = Ensure.NotNull(audio);
        this.language = language;
        screenSprites = new ScreenSprites();
        // Artwork and sheets are bound through the same public methods used for rebinding, so
        // construction and rebinding set the same fields.
        BindArtwork(artwork);
        BindSheets(sheets);
    }

    /// <summary>
    /// Tells nullable analysis that the two sheet fields are set, which lets the constructor rely
    /// on this call. The sheet lookup follows the null check, so a null set fails before any field
    /// is half-updated.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(flightSprites), nameof(floorSheets))]
    public void BindSheets(InstalledSpriteSheets sheets)
    {
        floorSheets = Ensure.NotNull(sheets);
        flightSprites = sheets.Get(SpriteSheetId.CeresFlightSprites);
    }

    /// <summary>
    /// Artwork is null-checked before its Backdrop is read; Backdrop is picked up again on every
    /// ComposeScene.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(actorLayout))]
    public void BindArtwork(CeresFlightArtwork artwork)
    {
        actorLayout = Ensure.NotNull(artwork).Actors;
        Backdrop = artwork.Backdrop;
    }

    internal IntroCeresFlightPhase Phase => stage.Phase;
    public bool Finished => Phase is IntroCeresFlightPhase.Finished;

    public void Step()
    {
        // The stage runs before the phase checks below, so they see any stage it just switched to.
        // On the frame FlyingIntoCamera calls SetupRearView, the phase is already
        // FlyingTowardCeres: stars do not move, and the new rear-view actors step once
        // immediately.
        stage.Step(this);
        if (Phase is IntroCeresFlightPhase.FlyingIntoCamera)
        {
            // Also runs on the frame the waiting stage hands over, because that frame already
            // reports FlyingIntoCamera.
            StepStarsAndBackground();
        }
        switch (Phase)
        {
            case IntroCeresFlightPhase.FlyingTowardCeres or IntroCeresFlightPhase.SpaceColonyTitle or IntroCeresFlightPhase.FadeOut:
                StepRearViewActors();
                break;
            // Covers Initial, WaitForMusicQueue and FlyingIntoCamera, so the star animation runs
            // even while its position has not started moving.
            case not IntroCeresFlightPhase.Finished and not IntroCeresFlightPhase.StartGameAtCeres:
                stars.Step();
                break;
        }
        // Screen colour effects tick every frame in every phase, including Finished.
        ColourEffects.StepScreen();
    }

    public LayeredScene ComposeScene()
    {
        // Sprites are rebuilt from current state before any layer is made, so the sprite layer
        // reflects this frame.
        PrepareRenderSprites();
        List<DisplayLayer> layers = [new SpritesLayer(screenSprites.Draws, SpriteBlend.Drawn)];
        // Any captioned stage (title, fade-out, start game, finished) replaces the turning floor
        // with the caption picture; otherwise the floor is turned by angle and zoom around
        // FloorCenter, picking the rear-view or flying shot.
        layers.Add(stage is CaptionedStage captioned
            ? new PicturedPlaneLayer(CeresCinematicPictures.Caption(floorSheets, captioned.Caption.Shown),
                Offset16<PlanePixels>.Zero)
            : new TurningFloorLayer(
                FloorView.Turned(angle, zoom, CeresFlightRenderDefinitions.FloorCenter, background.Whole,
                    FloorOverflowMode.Transparent),
                CeresFloors.Of(floorSheets, ShowsRearView ? CeresFloorShot.RearView : CeresFloorShot.Flying)
                    .Shaded(FloorShading),
                FloorColorBlend.None));
        // Only the rear-view stage adds its white flash, on top of the sprites and floor.
        if (stage is RearViewStage rear)
        {
            layers.Add(rear.Flash.Layer);
        }
        return new LayeredScene(new FramePaint(Backdrop), layers.ToArray(), fade.Level);
    }

    /// <summary>床に掛かる陰影。</summary>
    internal PictureShading FloorShading
        => ColourEffects.FrameOf(CutsceneGunshipEngine) is { } engine
            ? PictureShading.Standard.With(ColourEffectShades.Of(CutsceneGunshipEngine, engine))
            : PictureShading.Standard;

    /// <summary>
    /// Draws the rear-view actors in the three rear-view phases and the front stars in any other
    /// phase, between BeginFrame and FinishFrame on the shared ScreenSprites.
    /// </summary>
    private void PrepareRenderSprites()
    {
        screenSprites.BeginFrame();
        var sheet = new CinematicSpriteSheet(flightSprites, CinematicSpriteFamily.CeresFlight, ActorShading);
        switch (Phase)
        {
            case IntroCeresFlightPhase.FlyingTowardCeres or IntroCeresFlightPhase.SpaceColonyTitle or IntroCeresFlightPhase.FadeOut:
                foreach (var actor in RearViewActors)
                {
                    CinematicPoseActors.Draw(actor.Sprite, screenSprites, sheet);
                }

                break;
            default:
                CinematicPoseActors.Draw(stars, screenSprites, sheet);
                break;
        }

        screenSprites.FinishFrame();
    }

    /// <summary>
    /// Finds the one lit colour whose drawn shade matches. The cast to a nullable value makes
    /// SingleOrDefault give null when nothing matches rather than a default colour; more than one
    /// match makes SingleOrDefault throw. The effect shade is added only while that colour's effect
    /// has a current frame.
    /// </summary>
    private PictureShading ActorShading(PictureShade drawn)
    {
        var shading = PictureShading.Shaded(drawn);
        var calculated = CeresFlightSceneDefinitions.LitColours
            .Where(pair => CeresShades.Drawn(pair.Key) == drawn)
            .Select(pair => (ColourEffectColours?)pair.Value)
            .SingleOrDefault();
        if (calculated is { } colour && ColourEffects.FrameOf(colour) is { } light)
        {
            shading = shading.With(ColourEffectShades.Of(colour, light));
        }
        return shading;
    }

    /// <summary>後景の絵カット表示へ入るか。</summary>
    internal bool ShowsRearView
        => Phase is not (IntroCeresFlightPhase.Initial or IntroCeresFlightPhase.WaitForMusicQueue
            or IntroCeresFlightPhase.FlyingIntoCamera);

    /// <summary>
    /// Switches the scene to the rear view: new floor offset and angle, actors spawned in
    /// RearViewSpawnOrder at their layout places, a full-white flash, and the engine flicker and
    /// navigation-light effects started.
    /// </summary>
    private void SetupRearView()
    {
        background = new FixedVector<FloorPixels>(SignedSixteenSixteen.FromWholePixels(-32),
            SignedSixteenSixteen.FromWholePixels(-128));
        angle = CeresFlightSceneDefinitions.RearViewAngle;
        var layout = actorLayout;
        RearViewActors =
        [
            .. CeresFlightActorDefinitions.RearViewSpawnOrder.Select(role => new CeresRearViewActor(role,
                    CreateActor(CeresFlightActors.RearViewActor(role), layout[role].Place))),
        ];
        stage = new RearViewStage(WhiteWash.FullWhite(1, 1));
        ColourEffects.StartScreen(ColourEffectId.CutsceneGunshipEngineFlicker);
        ColourEffects.StartScreen(ColourEffectId.CutsceneCeresNavigationLightsSprite);
    }

    /// <summary>
    /// Actors whose definition drifts round a loop get a loop width of 512; others get null.
    /// </summary>
    private static CinematicActor<CeresAnimation, CinematicSpritePose, CeresCue> CreateActor(
        CeresFlightActorDefinition definition, Offset16<ScreenPixels> start)
        => new(start, CeresShades.Drawn(definition.Colouring), CeresAnimations.Scenes, definition.Animation)
        {
            DriftLoopWidth = definition.DriftsRoundLoop ? 512 : null,
        };

    /// <summary>
    /// Fades the flash and scrolls the floor left by RearViewDrift each frame. The zoom widens by
    /// the slow step until RearSlowWideningLimit, then by the fast step until
    /// RearFastWideningLimit; the first frame at or past that limit starts the caption instead of
    /// widening.
    /// </summary>
    private void StepFlyingTowardCeres(WhiteWash flash)
    {
        flash.Fade();
        background = background.WithX(background.X - CeresFlightRenderDefinitions.RearViewDrift);

        if (zoom < CeresFlightRenderDefinitions.RearSlowWideningLimit)
        {
            zoom = zoom.Widened(CeresFlightRenderDefinitions.SlowZoomStep);
        }
        else if (zoom < CeresFlightRenderDefinitions.RearFastWideningLimit)
        {
            zoom = zoom.Widened(CeresFlightRenderDefinitions.FastZoomStep);
        }
        else
        {
            SetupSpaceColonyTitle();
        }
    }

    private void SetupSpaceColonyTitle()
    {
        // Japanese text is chosen only for TextLanguage.Japanese; any other language gets the
        // English caption.
        stage = new TitleStage(AnimationPlayer<SpaceColonyCaptionText, SpaceColonyCaptionTyping, SpaceColonyCaptionCue>
            .StartShowing(SpaceColonyCaptionAnimations.Segments,
                SpaceColonyCaptionAnimations.Typing(language == TextLanguage.Japanese
                    ? SpaceColonyCaptionText.Japanese
                    : SpaceColonyCaptionText.English)));
    }

    private void StepSpaceColonyTitle(AnimationPlayer<SpaceColonyCaptionText, SpaceColonyCaptionTyping,
        SpaceColonyCaptionCue> caption)
    {
        // Any cue from the caption animation ends the title stage through CarryOut.
        caption.Step(_ => CarryOut(caption));
    }

    private void CarryOut(AnimationPlayer<SpaceColonyCaptionText, SpaceColonyCaptionTyping, SpaceColonyCaptionCue>
        caption)
    {
        // The fade is set up before the stage changes, so the next frame's Darken calls use this
        // setting.
        fade.StepEvery(2);
        // The same caption player is handed on, so the caption picture stays on screen through the
        // fade.
        stage = new FadeOutStage(caption);
    }

    private void StepFadeOut(AnimationPlayer<SpaceColonyCaptionText, SpaceColonyCaptionTyping,
        SpaceColonyCaptionCue> caption)
    {
        // Darken is called once per frame; the stage changes on the frame it returns true.
        if (fade.Darken())
        {
            stage = new StartGameStage(caption);
        }
    }

    private void StepRearViewActors()
    {
        // Each actor looks up its definition by role every frame and drifts by its HorizontalDelta
        // before its animation steps.
        foreach (var (role, actor) in RearViewActors)
        {
            var definition = CeresFlightActors.RearViewActor(role);
            var drift = definition.HorizontalDelta;
            actor.Drift(drift);
            actor.Step();
        }
    }

    private void StepStarsAndBackground()
    {
        starsVelocity += CeresFlightActorDefinitions.FrontStarAcceleration;
        var delta = starsVelocity.ToSixteenSixteenDelta();
        // The same delta is added to both axes of the stars and of the floor offset, so both move
        // diagonally together and speed up as the velocity grows.
        stars.Position = new FixedVector<ScreenPixels>(stars.Position.X + delta, stars.Position.Y + delta);
        background = new FixedVector<FloorPixels>(background.X + delta, background.Y + delta);
    }

    private abstract partial class FlightStage : IStateGraphNode
    {
        internal abstract IntroCeresFlightPhase Phase { get; }

        internal abstract void Step(IntroCeresFlightState flight);
    }

    private sealed partial class InitialStage : FlightStage
    {
        /// <summary>
        /// Stages with no per-run state share one instance; stages that carry a flash or caption
        /// are created anew.
        /// </summary>
        internal static InitialStage Instance { get; } = new();

        internal override IntroCeresFlightPhase Phase => IntroCeresFlightPhase.Initial;

        /// <summary>
        /// Loads the Ceres music data and schedules the flight track after MusicDelay, then waits
        /// on the next frame; it runs exactly once.
        /// </summary>
        internal override void Step(IntroCeresFlightState flight)
        {
            flight.audio.QueueMusic(MusicRequest.LoadDataSet(MusicDataSet.Ceres));
            flight.audio.ScheduleMusic(MusicRequest.SelectTrack(MusicTrack.CeresFlight),
                CeresFlightSceneDefinitions.MusicDelay);
            flight.stage = WaitingForMusicStage.Instance;
        }
    }

    private sealed partial class WaitingForMusicStage : FlightStage
    {
        internal static WaitingForMusicStage Instance { get; } = new();

        internal override IntroCeresFlightPhase Phase => IntroCeresFlightPhase.WaitForMusicQueue;

        internal override void Step(IntroCeresFlightState flight)
        {
            // Holds the screen black while any music request is still queued.
            if (flight.audio.HasQueuedMusic)
            {
                return;
            }
            flight.fade.Show(DisplayBrightness.Full);
            flight.stage = FlyingIntoCameraStage.Instance;
        }
    }

    private sealed partial class FlyingIntoCameraStage : FlightStage
    {
        internal static FlyingIntoCameraStage Instance { get; } = new();

        internal override IntroCeresFlightPhase Phase => IntroCeresFlightPhase.FlyingIntoCamera;

        internal override void Step(IntroCeresFlightState flight)
        {
            // The zoom narrows by the slow step each frame while it is at or above
            // FrontNarrowingFloor; the first frame below it starts the rear view.
            if (flight.zoom >= CeresFlightRenderDefinitions.FrontNarrowingFloor)
            {
                flight.zoom = flight.zoom.Narrowed(CeresFlightRenderDefinitions.SlowZoomStep);
                return;
            }
            flight.SetupRearView();
        }
    }

    private sealed partial class RearViewStage(WhiteWash flash) : FlightStage
    {
        /// <summary>
        /// Kept on the stage so Step fades it and ComposeScene draws its layer from the same
        /// object.
        /// </summary>
        internal WhiteWash Flash { get; } = flash;

        internal override IntroCeresFlightPhase Phase => IntroCeresFlightPhase.FlyingTowardCeres;

        internal override void Step(IntroCeresFlightState flight) => flight.StepFlyingTowardCeres(Flash);
    }

    private abstract partial class CaptionedStage : FlightStage
    {
        /// <summary>
        /// Shared base for the stages after the rear view, letting ComposeScene draw the caption
        /// for any of them.
        /// </summary>
        protected CaptionedStage(
            AnimationPlayer<SpaceColonyCaptionText, SpaceColonyCaptionTyping, SpaceColonyCaptionCue> caption)
        {
            Caption = caption;
        }

        internal AnimationPlayer<SpaceColonyCaptionText, SpaceColonyCaptionTyping, SpaceColonyCaptionCue> Caption { get; }
    }

    private sealed partial class TitleStage(
        AnimationPlayer<SpaceColonyCaptionText, SpaceColonyCaptionTyping, SpaceColonyCaptionCue> caption)
        : CaptionedStage(caption)
    {
        internal override IntroCeresFlightPhase Phase => IntroCeresFlightPhase.SpaceColonyTitle;

        internal override void Step(IntroCeresFlightState flight) => flight.StepSpaceColonyTitle(Caption);
    }

    private sealed partial class FadeOutStage(
        AnimationPlayer<SpaceColonyCaptionText, SpaceColonyCaptionTyping, SpaceColonyCaptionCue> caption)
        : CaptionedStage(caption)
    {
        internal override IntroCeresFlightPhase Phase => IntroCeresFlightPhase.FadeOut;

        internal override void Step(IntroCeresFlightState flight) => flight.StepFadeOut(Caption);
    }

    private sealed partial class StartGameStage(
        AnimationPlayer<SpaceColonyCaptionText, SpaceColonyCaptionTyping, SpaceColonyCaptionCue> caption)
        : CaptionedStage(caption)
    {
        internal override IntroCeresFlightPhase Phase => IntroCeresFlightPhase.StartGameAtCeres;

        /// <summary>
        /// Lasts one frame: the next Step moves to Finished, carrying the caption so it is still
        /// drawn.
        /// </summary>
        internal override void Step(IntroCeresFlightState flight) => flight.stage = new FinishedStage(Caption);
    }

    private sealed partial class FinishedStage(
        AnimationPlayer<SpaceColonyCaptionText, SpaceColonyCaptionTyping, SpaceColonyCaptionCue> caption)
        : CaptionedStage(caption)
    {
        internal override IntroCeresFlightPhase Phase => IntroCeresFlightPhase.Finished;

        /// <summary>
        /// Finished is terminal: stepping changes nothing, while Finished stays true.
        /// </summary>
        internal override void Step(IntroCeresFlightState flight)
        {
        }
    }
}
