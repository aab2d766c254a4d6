/*
 * Builds each ending-credits frame as a LayeredScene, which holds a frame paint, an ordered array
 * of display layers and the stage brightness. ComposeScene either takes the explosion finale
 * capture or lets the current scene capture the screen with the default paint. The internal
 * Capture methods take a ready paint and assemble their own layer lists. Which layers appear, and
 * in what list order, is decided by the phase's membership in EndingCreditsPhaseGroups sets
 * through small predicate helpers. Sprite layers are rebuilt on every call by PrepareSprites,
 * which fills a fresh ScreenSprites batch from the actor scene and, after the credits, the
 * shooting stars.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

internal static partial class EndingCreditsPresentation
{
    /// <summary>
    /// Paint is only computed on the non-finale path, because the finale capture takes no paint.
    /// </summary>
    public static LayeredScene ComposeScene(EndingCreditsState ending) =>
        ending.UsesExplosionFinaleDisplay ? ending.CaptureExplosionFinale() : ending.Scene.CaptureScreen(ending, Paint(ending));

    /// <summary>
    /// Layers are appended in list order, and that order reaches LayeredScene unchanged, so moving
    /// an Add changes how layers stack. Post-credits phases and the escape background are exclusive
    /// branches; the sprite and flash steps after them run in both.
    /// </summary>
    internal static LayeredScene CaptureSharedScreen(EndingCreditsState ending, FramePaint paint)
    {
        var layers = new List<DisplayLayer>();
        bool waitingBackdrop = ending.Phase == EndingCreditsPhase.PostCreditsWaitingBackdrop;
        // The sky tint colour is read up front so that escape-phase sprites can be tinted with it;
        // outside planet escape it is null and sprites are untinted.
        ShownColour? skyColour = FlyawaySkyWhite(ending)?.Colour;
        if (EndingCreditsPhaseGroups.PostCredits.Contains(ending.Phase))
        {
            if (waitingBackdrop) layers.Add(Sprites(ending, EndingSpriteLayer.Stars));
            if (PostCreditsBackgroundEnabled(ending))
                layers.Add(PostCreditsLayer(ending));
            // The phase hold's age drives both the vertical scroll and the horizontal wave, so the
            // wavy picture moves with how long the phase has lasted. It is paired with a second
            // copy of the post-credits plane.
            if (waitingBackdrop)
            {
                int age = ending.PhaseHold.Age;
                layers.Add(new AddedPicturedPlaneLayer(
                    ending.WavySamusTexture(),
                    PostCreditsLayer(ending),
                    VerticalScroll: EndingWavySamus.VerticalScrollAtAge(age))
                {
                    HorizontalWave = EndingWavySamus.WaveAtAge(age),
                });
            }
        }
        else if (ending.EscapeBackgroundEnabled)
        {
            var sky = FlyawaySkyWhite(ending);
            if (sky is not null)
                layers.Add(sky);
            // In planet-escape phases the sprites go into the list before the floor and take the
            // sky tint; in other phases they are added after the floor by the branch further down.
            if (UsesFlyawayFloorPriority(ending.Phase) && ShowsSprites(ending))
                layers.Add(Sprites(ending, blend: SpriteBlend.Drawn, tint: skyColour));
            // The floor repeats past its edges before the planet escape and is transparent outside
            // them afterwards. While the atmosphere shows, it subtracts the sprites.
            if (ending.Floor() is { } floor)
                layers.Add(new TurningFloorLayer(
                    FloorView.Turned(
                        ending.Stage.Floor.Angle,
                        ending.Stage.Floor.Zoom,
                        CurrentFloorCenter(ending.Phase),
                        ending.Stage.Floor.Position.Whole,
                        FloorRepeatsBeyondEdges(ending.Phase)
                            ? FloorOverflowMode.Repeat : FloorOverflowMode.Transparent),
                    floor,
                    ShowsAtmosphere(ending.Phase) ? FloorColorBlend.SubtractSprites : FloorColorBlend.None));
        }
        // Atmosphere phases carry the sprite draws inside the paint rather than as a layer, so no
        // separate sprites layer is added here.
        if (ShowsAtmosphere(ending.Phase))
        {
            paint = FloorGlowPaint(ending);
        }
        else if (ShowsSprites(ending) && !UsesFlyawayFloorPriority(ending.Phase))
        {
            // The waiting backdrop already received the Stars layer above, so only Actors are
            // added here to avoid drawing the stars twice.
            if (waitingBackdrop)
                layers.Add(Sprites(ending, EndingSpriteLayer.Actors));
            else
                layers.Add(Sprites(
                    ending,
                    blend: RewardSpritesGlow(ending) ? SpriteBlend.Glows : SpriteBlend.Drawn));
        }

        // The white flash is appended last, after every other layer.
        if (ending.Scene is EndingWhiteFlashScene flash)
            layers.Add(flash.Flash.Layer);
        return new LayeredScene(paint, layers.ToArray(), ending.Stage.Brightness);
    }

    /// <summary>
    /// The sprites layer comes first, then the floor turned by the shot's angle and zoom, which
    /// always subtracts the sprites.
    /// </summary>
    internal static LayeredScene CapturePostShot(
        EndingCreditsState ending,
        EndingPostShot shot,
        FramePaint paint)
    {
        var layers = new List<DisplayLayer> { Sprites(ending) };
        if (ending.Floor() is { } floor)
            layers.Add(new TurningFloorLayer(
                PostShotTransform(shot),
                floor,
                FloorColorBlend.SubtractSprites));
        return new LayeredScene(paint, layers.ToArray(), ending.Stage.Brightness);
    }

    internal static LayeredScene CaptureLogo(
        EndingCreditsState ending,
        SpriteBlend sprites,
        FramePaint paint)
    {
        var layers = new List<DisplayLayer>();
        // The logo picture is added only when sprites glow. It goes ahead of the sprites and the
        // post-credits plane.
        if (sprites == SpriteBlend.Glows)
            layers.Add(new PicturedPlaneLayer(
                ending.ScreenPicture(
                    SpriteSheetId.EndingPostCreditsPictures,
                    "Logo",
                    EndingScenery.LogoPicture),
                Offset16<PlanePixels>.Zero));
        layers.Add(Sprites(ending, blend: sprites));
        layers.Add(PostCreditsLayer(ending));
        return new LayeredScene(paint, layers.ToArray(), ending.Stage.Brightness);
    }

    /// <summary>
    /// Only angle and zoom come from the shot; the centre, position and transparent overflow are
    /// fixed for every post shot.
    /// </summary>
    private static FloorView PostShotTransform(EndingPostShot shot) =>
        FloorView.Turned(
            shot.Angle,
            shot.Zoom,
            new Offset16<FloorPixels>(104, 112),
            new Offset16<FloorPixels>(-4, -8),
            FloorOverflowMode.Transparent);

    private static bool ShowsAtmosphere(EndingCreditsPhase phase) =>
        EndingCreditsPhaseGroups.BeforeZebesExplosion.Contains(phase);

    internal static bool FloorRepeatsBeyondEdges(EndingCreditsPhase phase) =>
        EndingCreditsPhaseGroups.BeforePlanetEscape.Contains(phase);

    internal static bool ExplosionWhiteout(IEndingActorScene ending) =>
        EndingCreditsPhaseGroups.Whiteout.Contains(ending.Phase);

    private static bool UsesFlyawayFloorPriority(EndingCreditsPhase phase) =>
        EndingCreditsPhaseGroups.PlanetEscape.Contains(phase);

    private static bool ShowsSprites(EndingCreditsState ending) =>
        !ExplosionWhiteout(ending) &&
        !EndingCreditsPhaseGroups.HidingSprites.Contains(ending.Phase);

    private static Offset16<FloorPixels> CurrentFloorCenter(EndingCreditsPhase phase) =>
        EndingCreditsPhaseGroups.BeforePlanetEscape.Contains(phase)
            ? EndingMotionDefinitions.AtmosphericFloorCenter
            : EndingMotionDefinitions.FloorCenter;

    private static bool PostCreditsBackgroundEnabled(EndingCreditsState ending) =>
        !EndingCreditsPhaseGroups.HidingPostCreditsBackground.Contains(ending.Phase) &&
        (!EndingCreditsPhaseGroups.RewardReveal.Contains(ending.Phase) ||
            EndingRewardCast.CrossfadesReveal(ending.Stage.EndingReward));

    /// <summary>
    /// True outside the FromWaitingSamus group, and also inside it during the reward reveal. A
    /// phase in FromWaitingSamus but not RewardReveal gets the post-credits text plane.
    /// </summary>
    private static bool UsesWaitingBackground(EndingCreditsPhase phase) =>
        !EndingCreditsPhaseGroups.FromWaitingSamus.Contains(phase) ||
        EndingCreditsPhaseGroups.RewardReveal.Contains(phase);

    private static bool RewardSpritesGlow(EndingCreditsState ending) =>
        EndingCreditsPhaseGroups.GlowingSprites.Contains(ending.Phase) ||
        (EndingCreditsPhaseGroups.RewardReveal.Contains(ending.Phase) &&
            EndingRewardCast.CrossfadesReveal(ending.Stage.EndingReward));

    private static PicturedPlaneLayer PostCreditsLayer(EndingCreditsState ending) =>
        new(UsesWaitingBackground(ending.Phase)
                ? ending.WaitingPlane()
                : ending.PostCreditsTextPlane(),
            Offset16<PlanePixels>.Zero);

    internal static FramePaint Paint(EndingCreditsState ending) =>
        new((ShownColour)ending.screen.Colours.Backdrop(ending.InstalledArtwork.SpaceBackdrops));

    /// <summary>
    /// Same backdrop colour as Paint, plus a newly prepared sprite batch, so the floor-glow frame
    /// carries its sprites in the paint.
    /// </summary>
    private static FramePaint FloorGlowPaint(EndingCreditsState ending) =>
        new(
            (ShownColour)ending.screen.Colours.Backdrop(
                ending.InstalledArtwork.SpaceBackdrops),
            PrepareSprites(ending).Draws);

    internal static SpritesLayer Sprites(
        EndingCreditsState ending,
        EndingSpriteLayer? only = null,
        SpriteBlend blend = SpriteBlend.Drawn,
        ShownColour? tint = null) =>
        new(PrepareSprites(ending, only).Draws, blend, tint);

    /// <summary>
    /// Null outside planet escape, and also whenever the flyaway has no white wash shown.
    /// </summary>
    private static ScreenTintLayer? FlyawaySkyWhite(EndingCreditsState ending) =>
        EndingCreditsPhaseGroups.PlanetEscape.Contains(ending.Phase)
            ? ending.Flyaway.WhiteWashShown
            : null;

    internal static ScreenSprites PrepareSprites(
        EndingCreditsState ending,
        EndingSpriteLayer? only = null)
    {
        // With no filter every layer passes; with one, only that exact layer does.
        bool Shows(EndingSpriteLayer layer) => only is not { } wanted || wanted == layer;

        var sprites = new ScreenSprites();
        // Every draw happens between BeginFrame and FinishFrame on a batch made in this call, so
        // nothing carries over from earlier frames.
        sprites.BeginFrame();
        if (ending.Scene is EndingActorScene actors)
            actors.DrawActors(ending, sprites, Shows);
        if (EndingCreditsPhaseGroups.PostCredits.Contains(ending.Phase) &&
            Shows(EndingSpriteLayer.Stars))
            ending.CreditsRoll.ShootingStars.Draw(
                sprites,
                Sheet(ending, EndingSpriteSheets.Reward(ending.Stage.EndingReward)),
                ending.screen.Colours.Drawn(EndingShades.Drawn(EndingSpriteColouring.ShootingStars)));
        sprites.FinishFrame();
        return sprites;
    }

    /// <summary>
    /// Each ending sprite whose definition layer passes the filter draws with art that resolves
    /// per-family sheets through ActorArt. The completion-text sheet depends on the current reward.
    /// </summary>
    internal static void DrawCast(
        EndingCreditsState ending,
        ScreenSprites sprites,
        Func<EndingSpriteLayer, bool> shows)
    {
        var art = new EndingSpriteArt(
            family => ActorArt(ending, family),
            Sheet(ending, EndingSpriteSheets.Of(
                EndingSpriteFamily.EndingCompletionText,
                ending.Stage.EndingReward)),
            ending.screen.Colours.Drawn);
        foreach (EndingSprite actor in ending.sprites)
            if (shows(actor.Definition.Layer)) actor.Draw(sprites, art);
    }

    /// <summary>
    /// The jump takes both the reward family's actor art and a cinematic sheet built on the ending
    /// shooting sprites sheet.
    /// </summary>
    internal static void DrawJump(EndingCreditsState ending, ScreenSprites sprites, EndingRewardJump jump) =>
        jump.Draw(sprites, ActorArt(ending, EndingSpriteFamily.EndingReward),
            new CinematicSpriteSheet(
                Sheet(ending, SpriteSheetId.EndingShootingSprites),
                CinematicSpriteFamily.EndingReward,
                ending.screen.Colours.Drawn));

    internal static IIntroCinematicSpritePresentation ActorArt(EndingCreditsState ending, EndingSpriteFamily family) =>
        new CinematicSpriteSheet(
            Sheet(ending, EndingSpriteSheets.Of(family, ending.Stage.EndingReward)),
            EndingSpriteSheets.Cinematic(family),
            ending.screen.Colours.Drawn);

    private static SpriteSheet Sheet(EndingCreditsState ending, SpriteSheetId sheet) =>
        ending.InstalledArtwork.SpriteSheet(sheet);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Returns at once when the registry's Begin reports false, so the name is registered only
        // when Begin allows it.
        if (!__registry.Begin(typeof(EndingCreditsPresentation))) return;
        __registry.Name(typeof(EndingCreditsPresentation), new StateGraphName("SuperMetroid.Core.Frontend.Ending.EndingCreditsPresentation"));
    }
}
