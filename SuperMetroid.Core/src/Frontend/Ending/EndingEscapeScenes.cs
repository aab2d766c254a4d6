/*
 * Sets up the two cloud shots of the escape, steps the ending's shared sprite list, and answers
 * the cues those sprites raise. Each setup method clears the shared list and spawns four cloud
 * sprites. It then puts the floor back at a zero offset with the escape's starting zoom and angle,
 * and shows a black screen. StepSprites walks the list and hands every cue a sprite raises to a
 * callback, and HandleSpriteCue fits that callback. HandleSpriteCue looks the cue up in a lazily
 * built table whose entries start colour effects, spawn explosion and clear-time sprites, and set
 * ExplosionDisplay, which goes to Burst and then Finale as the explosion cues arrive.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// The two cloud shots of the ending's escape, the explosion and clear-time
/// cues their sprites raise, and the sprite upkeep both shots share.
/// </summary>
internal sealed partial class EndingEscapeScenes(
    AudioQueues audio,
    int gameTimeHours,
    int gameTimeMinutes,
    EndingScreen screen,
    List<EndingSprite> sprites,
    EndingStage stage,
    EndingArtwork artwork)
    : IStateGraphNode
{
    private readonly EndingStage _stage = stage;
    private readonly EndingArtwork _artwork = artwork;
    /// <summary>
    /// Stays null until the first HandleSpriteCue call builds the cue table, then the same table is
    /// reused for every later cue.
    /// </summary>
    private IdentityTable<EndingSceneCue, Action<EndingSprite, EndingSceneCue>>? _handleSpriteCueForEndingSceneCue;

    internal void SetupSideCloudEscape()
    {
        _stage.LoadColours(EndingColourLoad.Escape);
        // The colours are loaded before the old sprites are dropped, so the four clouds below
        // spawn into the escape palette.
        sprites.Clear();
        _stage.SpawnSprite(EndingActorDefinitions.SideCloudRightLeading, EndingSpriteRole.SideCloudRightLeading);
        _stage.SpawnSprite(EndingActorDefinitions.SideCloudLeftLeading, EndingSpriteRole.SideCloudLeftLeading);
        _stage.SpawnSprite(EndingActorDefinitions.SideCloudRightTrailing, EndingSpriteRole.SideCloudRightTrailing);
        _stage.SpawnSprite(EndingActorDefinitions.SideCloudLeftTrailing, EndingSpriteRole.SideCloudLeftTrailing);
        _stage.Floor.SetUp(
            Offset16<FloorPixels>.Zero,
            EndingMotionDefinitions.EscapeInitialZoom,
            EndingMotionDefinitions.EscapeInitialAngle.ToAngle());
        _stage.Fade.Show(DisplayBrightness.Black);
        // Resets the post-credits text's drop to zero each time this shot is set up.
        _artwork.PostCreditsText.Drop = 0;
        // The stop and the data-set load go into the music queue in that order, and the track
        // selection is scheduled only after CreditsSongDelay.
        audio.QueueMusic(MusicRequest.Stop);
        audio.QueueMusic(MusicRequest.LoadDataSet(MusicDataSet.ZebesExplosion));
        audio.ScheduleMusic(
            MusicRequest.SelectTrack(MusicTrack.ZebesExplosion),
            EndingSequenceDefinitions.Music.CreditsSongDelay);
    }

    internal void SetupTopAndBottomCloudEscape()
    {
        // Earlier colour effects are cleared first, so the grey-cloud fade is started on a reset
        // effect set.
        _stage.ResetColourEffects();
        _stage.ColourEffects.StartScreen(ColourEffectId.FadeOutExplodingZebesGreyClouds);
        sprites.Clear();
        _stage.SpawnSprite(EndingActorDefinitions.TopCloudPattern, EndingSpriteRole.TopCloudPattern);
        _stage.SpawnSprite(EndingActorDefinitions.TopCloudEdge, EndingSpriteRole.TopCloudEdge);
        _stage.SpawnSprite(EndingActorDefinitions.BottomCloudEdge, EndingSpriteRole.BottomCloudEdge);
        _stage.SpawnSprite(EndingActorDefinitions.BottomCloudPattern, EndingSpriteRole.BottomCloudPattern);
        _stage.Floor.SetUp(
            Offset16<FloorPixels>.Zero,
            EndingMotionDefinitions.EscapeInitialZoom,
            EndingMotionDefinitions.EscapeInitialAngle.ToAngle());
        _stage.Fade.Show(DisplayBrightness.Black);
        // The fast fade is started after the screen is shown black, so it begins from black.
        _stage.StartFastFade();
    }

    /// <summary>
    /// Steps every live sprite against the scene, handing each cue it
    /// raises to <paramref name="handleCue"/>. A cue may add sprites, so
    /// after each step the sprite is looked up again, and a sprite that its
    /// own step replaced is an error. Inactive sprites are dropped at the end.
    /// </summary>
    internal void StepSprites(IEndingActorScene scene, Action<EndingSprite, EndingSceneCue> handleCue)
    {
        Ensure.NotNull(scene);
        Ensure.NotNull(handleCue);
        // Count is read again on every pass, so sprites that cues add behind the current index are
        // stepped in this same pass.
        for (var index = 0; index < sprites.Count; index++)
        {
            var wrapper = sprites[index];
            // Inactive sprites are skipped here and left in the list until the RemoveAll after the
            // loop, so indices stay stable while iterating.
            if (!wrapper.Sprite.IsActive)
            {
                continue;
            }
            wrapper.StepMotion(scene);
            // The lambda captures wrapper, so the handler is told which sprite raised each cue.
            wrapper.Sprite.Step(cue => handleCue(wrapper, cue));
            // A cue may add sprites, which can move this sprite's position in the list. Looking it
            // up again keeps the loop going from just after it. A result of -1 means the sprite is
            // no longer in the list.
            index = sprites.IndexOf(wrapper);
            if (index < 0)
            {
                throw new InvalidOperationException(
                    $"The ending's {wrapper.Role} actor was replaced by its own step.");
            }
        }
        // Drops sprites made inactive during this pass as well as those that already were.
        sprites.RemoveAll(wrapper => !wrapper.Sprite.IsActive);
    }

    private IdentityTable<EndingSceneCue, Action<EndingSprite, EndingSceneCue>> HandleSpriteCueForEndingSceneCue =>
        _handleSpriteCueForEndingSceneCue ??= new IdentityTable<EndingSceneCue, Action<EndingSprite, EndingSceneCue>>(
        new Dictionary<EndingSceneCue, Action<EndingSprite, EndingSceneCue>>
        {
            [EndingSceneCue.WaitForFlyaway] = (wrapper, cue) =>
            {
                wrapper.Motion = EndingFlyawayStarsMotion.WaitingFromSpawn();
            },

            [EndingSceneCue.FadeExplosionColours] = (wrapper, cue) =>
            {
                _stage.ColourEffects.StartScreen(ColourEffectId.FadeOutZoomedOutExplodingZebes);
                screen.Colours.Flash(EndingFlash.PlanetGlow);
            },

            [EndingSceneCue.SpawnExplosionSilhouette] = (wrapper, cue) =>
            {
                _stage.SpawnSprite(
                    EndingActorDefinitions.ExplosionSilhouette, EndingSpriteRole.ExplosionSilhouette);
                screen.Colours.Flash(EndingFlash.SilhouetteBackdrop, RgbColor.White);
            },

            [EndingSceneCue.StartZebesExplosion] = (wrapper, cue) =>
            {
                ExplosionDisplay = EndingExplosionDisplay.Burst;
                _stage.ColourEffects.StartScreen(ColourEffectId.WidePartOfZebesExplosionForeground);
                _stage.ColourEffects.StartScreen(ColourEffectId.WhiteOutSpaceDuringZebesExplosion);
                _stage.ColourEffects.StartScreen(ColourEffectId.WidePartOfZebesExplosionBackground);
                _stage.SpawnSprite(EndingActorDefinitions.ExplosionStarsRight, EndingSpriteRole.ExplosionStarsRight);
                _stage.SpawnSprite(EndingActorDefinitions.ExplosionStarsLeft, EndingSpriteRole.ExplosionStarsLeft);
            },

            [EndingSceneCue.ExplosionFinale] = (wrapper, cue) =>
            {
                ExplosionDisplay = EndingExplosionDisplay.Finale;
                _stage.ColourEffects.StartScreen(ColourEffectId.ZebesExplosionFinale);
                _stage.SpawnSprite(EndingActorDefinitions.ExplosionAfterglow, EndingSpriteRole.ExplosionAfterglow);
            },

            [EndingSceneCue.SpawnCompletedText] = (wrapper, cue) =>
            {
                _stage.SpawnText(
                    EndingActorDefinitions.CompletedSuccessfullyText,
                    EndingSpriteRole.CompletedSuccessfullyText);
            },

            [EndingSceneCue.SpawnClearTime] = (wrapper, cue) =>
            {
                _stage.SpawnText(EndingActorDefinitions.ClearTimeText, EndingSpriteRole.ClearTimeText);
            },

            [EndingSceneCue.SpawnHoursTens] = (wrapper, cue) => SpawnDigit(gameTimeHours / 10, 156),
            [EndingSceneCue.SpawnHoursUnits] = (wrapper, cue) => SpawnDigit(gameTimeHours % 10, 164),

            [EndingSceneCue.SpawnColon] = (wrapper, cue) =>
            {
                _stage.SpawnSprite(EndingActorDefinitions.ClearTimeColon, EndingSpriteRole.ClearTimeDigit);
            },

            [EndingSceneCue.SpawnMinutesTens] = (wrapper, cue) => SpawnDigit(gameTimeMinutes / 10, 180),
            [EndingSceneCue.SpawnMinutesUnits] = (wrapper, cue) => SpawnDigit(gameTimeMinutes % 10, 188),

            // The two cues below drive the ending's phases, so their phase
            // change comes from the update that handles the sprite's step.
            [EndingSceneCue.EndZebesExplosion] = (wrapper, cue) =>
                HandleSpriteCueForEndingSceneCueEndZebesExplosion(wrapper, cue),

            [EndingSceneCue.TransitionToCredits] = (wrapper, cue) =>
                HandleSpriteCueForEndingSceneCueEndZebesExplosion(wrapper, cue),
        });

    /// <summary>
    /// Both phase-changing cues are routed here, so they throw when they reach HandleSpriteCue. The
    /// handleCue given to StepSprites must catch them before passing other cues on.
    /// </summary>
    private static void HandleSpriteCueForEndingSceneCueEndZebesExplosion(EndingSprite wrapper, EndingSceneCue cue)
    {
        throw new InvalidOperationException(
            $"The {cue} cue of the {wrapper.Role} actor changes the ending's phase, " +
            "which its own update answers.");
    }

    /// <summary>
    /// Its signature matches StepSprites' handleCue, so it can be passed in directly. The cue is
    /// used as given to index the table, and only wrapper is null-checked.
    /// </summary>
    internal void HandleSpriteCue(EndingSprite wrapper, EndingSceneCue cue)
    {
        Ensure.NotNull(wrapper);
        HandleSpriteCueForEndingSceneCue[cue](wrapper, cue);
    }

    /// <summary>
    /// Every clear-time digit sits at screen y 160, and only x varies. The digit picks its
    /// animation by indexing ClearTimeDigitAnimations, so 7 shows entry 7.
    /// </summary>
    private void SpawnDigit(int digit, int x)
    {
        _stage.SpawnSprite(
            new Offset16<ScreenPixels>(x, 160),
            EndingSpriteColouring.ClearTimeDigits,
            ClearTimeDigitAnimation(digit),
            EndingSpriteRole.ClearTimeDigit);
    }

    /// <summary>
    /// The animation that shows a single digit of the clear time.
    /// </summary>
    private static EndingSceneAnimation ClearTimeDigitAnimation(int digit) =>
        EndingCreditsState.ClearTimeDigitAnimations[digit];

    /// <summary>
    /// Replaces the whole sprite list with the idle reward cast for the current EndingReward. Every
    /// definition it yields is spawned under the RewardSamus role.
    /// </summary>
    internal void SpawnEndingRewardActors()
    {
        sprites.Clear();
        foreach (var definition in EndingRewardCast.Idle(_stage.EndingReward))
        {
            _stage.SpawnSprite(definition, EndingSpriteRole.RewardSamus);
        }
    }

    /// <summary>
    /// Which picture of the planet's explosion the frontend draws.
    /// </summary>
    internal EndingExplosionDisplay ExplosionDisplay { get; private set; }
}
