/*
 * Drives the game-over menu one Step at a time through a table of phases: a black hold, music
 * setup, fade-in, the Yes/No choice, then a fade-out that sets Outcome. Step latches the
 * controller and applies any phase queued in PhaseAfterDisplayFrame, then returns. Otherwise it
 * advances the cursor missile in the fade and main phases and runs the handler for the current
 * Phase. Handlers step the baby animation, and its cries are queued as sound effects through
 * CrySound. ComposeScene reads the same state to draw the page, baby, egg and cursor at the
 * current fade level.
 */
using SuperMetroid.Core.Animation;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Artwork;
using SuperMetroid.Core.Frontend.Menus;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.GameOver;

/// The game-over title screen.  Continue or title is chosen with the cursor
/// and reported through Outcome once the closing fade has finished.
public sealed partial class GameOverMenuState : IMenuFrontendScreen, IComposedFrontendScene<LayeredScene>
{
    private InstalledSpriteSheets spriteSheets;
    private readonly AudioQueues audio;
    internal readonly MenuScreen screen;
    internal readonly MenuMissileAnimation missile;
    /// <summary>
    /// Latched on every Step so that NewlyPressed reports only buttons that went down since the
    /// previous step.
    /// </summary>
    private readonly ControllerInputState controller = new();
    /// <summary>
    /// Starts at black, so nothing is visible until FadeIn brightens it.
    /// </summary>
    private readonly ScreenFade fade = new(DisplayBrightness.Black);
    private readonly AnimationPlayer<GameOverBabySegment, GameOverBabyLook, GameOverBabySound> baby =
        AnimationPlayer<GameOverBabySegment, GameOverBabyLook, GameOverBabySound>
            .Starting(GameOverBabyAnimation.Segments, GameOverBabyAnimation.Playing);
    /// <summary>
    /// When set, accepting Yes reports CeresArrival at once, with no fade-out phase.
    /// </summary>
    private readonly bool continueLoadsCeresArrival;
    private InstalledScreenContent screenContent;

    /// <summary>
    /// Translates the three animation cry events into the sound effect ids from
    /// GameOverMenuDefinitions.
    /// </summary>
    private static IdentityTable<GameOverBabySound, SoundEffectId> CrySounds { get; } =
        new(new Dictionary<GameOverBabySound, SoundEffectId>
        {
            [GameOverBabySound.HighCry] = GameOverMenuDefinitions.HighCry,
            [GameOverBabySound.HitchedCry] = GameOverMenuDefinitions.HitchedCry,
            [GameOverBabySound.LowCry] = GameOverMenuDefinitions.LowCry,
        });

    [MemberNotNull(nameof(spriteSheets))]
    public void BindSpriteSheets(InstalledSpriteSheets sheets)
    {
        spriteSheets = Ensure.NotNull(sheets);
        screen.BindScreenPictures(sheets);
    }

    /// Current baby look, or the resting look before any has been shown.
    internal GameOverBabyLook BabyLook => baby.Shown ?? GameOverBabyAnimation.Resting;

    public GameOverMenuState(AudioQueues audio,
        InstalledScreenContent screenContent,
        InstalledSpriteSheets spriteSheets,
        bool continueLoadsCeresArrival)
    {
        // Reference has no Ceres cursor assignment or ROM branch.  The explicit
        // option makes the dead port path executable without inventing ROM truth.
        this.continueLoadsCeresArrival = continueLoadsCeresArrival;
        this.audio = Ensure.NotNull(audio);
        this.screenContent = Ensure.NotNull(screenContent);
        // The missile takes its frame duration from the content, and BindScreenContent rebinds it.
        missile = new(screenContent.GameOver.CursorFrameDuration);
        screen = new(screenContent.Backdrops.Menus, Ensure.NotNull(spriteSheets));
        // This must run after screen is assigned, because BindSpriteSheets also calls
        // screen.BindScreenPictures.
        BindSpriteSheets(spriteSheets);
        Phase = GameOverMenuPhase.BlackHold;
    }

    public void BindScreenContent(InstalledScreenContent catalog)
    {
        // The old identity is captured before screenContent is overwritten, so the comparison
        // below still sees it.
        string previousContent = screenContent.ContentIdentity;
        screenContent = Ensure.NotNull(catalog);
        // The missile is rebound on every call, even when the content identity is unchanged.
        missile.Rebind(catalog.GameOver.CursorFrameDuration);
        // The backdrop is replaced only when the content identity changes.
        if (!string.Equals(previousContent, catalog.ContentIdentity, StringComparison.Ordinal))
        {
            screen.Backdrop = catalog.Backdrops.Menus;
        }
    }

    internal YesNoChoice SelectedItem { get; set; }

    internal GameOverMenuPhase Phase { get; set; }

    internal GameOverMenuPhase? PhaseAfterDisplayFrame { get; set; }

    /// <summary>
    /// True while a phase waits for the next display frame: the update that only applies it.
    /// </summary>
    internal bool IsWaitingOutDisplayFrame => PhaseAfterDisplayFrame is not null;

    /// <summary>
    /// Stays null until a fade-out finishes, or until Yes is accepted with the Ceres option set.
    /// </summary>
    public GameOverMenuOutcome? Outcome { get; private set; }

    /// <summary>
    /// Built lazily on first use. The lambdas capture this instance, so each menu gets its own
    /// table.
    /// </summary>
    private IdentityTable<GameOverMenuPhase, Action<ControllerButton>> StepForGameOverMenuPhase => field ??= new(new Dictionary<GameOverMenuPhase, Action<ControllerButton>>
    {
        [GameOverMenuPhase.BlackHold] = (_) =>
        {
            audio.QueueSound((SoundEffectId)RoomSoundStop.Any, GameOverMenuDefinitions.SoundPriority);
            // Queued rather than set, so Initialize is applied on the next Step and its handler
            // runs on the Step after. Trace: step 1 runs BlackHold, step 2 applies Initialize,
            // step 3 runs Initialize, step 4 applies WaitForInitialMusic.
            PhaseAfterDisplayFrame = GameOverMenuPhase.Initialize;
        },
        [GameOverMenuPhase.Initialize] = (_) =>
        {
            audio.QueueMusic(MusicRequest.Stop);
            audio.QueueMusic(MusicRequest.LoadDataSet(MusicDataSet.TitleSequence));
            // Restarts the Playing animation and steps it once, so a look exists before the
            // fade-in.
            baby.Show(GameOverBabyAnimation.Playing);
            StepBabyMetroid();
            SelectedItem = YesNoChoice.Yes;
            // Forces black again so the fade-in always starts from full dark.
            fade.Show(DisplayBrightness.Black);
            PhaseAfterDisplayFrame = GameOverMenuPhase.WaitForInitialMusic;
        },
        [GameOverMenuPhase.WaitForInitialMusic] = (_) =>
        {
            // Waits until the queued music requests have drained.
            if (!audio.HasQueuedMusic)
            {
                audio.QueueMusic(MusicRequest.SelectTrack(GameOverMenuDefinitions.MenuSong));
                // Set directly rather than queued, so the FadeIn handler runs on the very next
                // Step.
                Phase = GameOverMenuPhase.FadeIn;
            }
        },
        [GameOverMenuPhase.FadeIn] = (_) =>
        {
            StepBabyMetroid();
            if (fade.Brighten()) Phase = GameOverMenuPhase.Main;
        },
        [GameOverMenuPhase.Main] = (pressed) =>
        {
            StepBabyMetroid();
            // Any of Up, Down or Select toggles the cursor. Because this is tested first, pressing
            // A on the same step is ignored.
            if ((pressed & (ControllerButton.Up | ControllerButton.Down | ControllerButton.Select)) != 0)
            {
                audio.QueueSound((SoundEffectId)SamusSound.MenuCursor, GameOverMenuDefinitions.SoundPriority);
                SelectedItem = SelectedItem == YesNoChoice.Yes ? YesNoChoice.No : YesNoChoice.Yes;
            }
            else if ((pressed & ControllerButton.A) != 0)
            {
                // Freezes the baby's current frame for AcceptedAnswerHoldDuration (180) while the
                // answer is acted on.
                baby.HoldShownFrameFor(GameOverMenuDefinitions.AcceptedAnswerHoldDuration);
                if (SelectedItem == YesNoChoice.Yes && continueLoadsCeresArrival)
                {
                    Outcome = GameOverMenuOutcome.CeresArrival;
                    // Returns with Phase still at Main, so no fade-out phase is entered.
                    return;
                }
                Phase = SelectedItem == YesNoChoice.Yes
                    ? GameOverMenuPhase.FadeOutToContinue : GameOverMenuPhase.FadeOutToTitle;
            }
        },
        [GameOverMenuPhase.FadeOutToContinue] = (_) =>
        {
            StepBabyMetroid();
            // Outcome is set on the step where Darken returns true. Phase is left unchanged, so
            // later steps keep running this handler.
            if (fade.Darken()) Outcome = GameOverMenuOutcome.Continue;
        },
        [GameOverMenuPhase.FadeOutToTitle] = (_) =>
        {
            StepBabyMetroid();
            if (fade.Darken()) Outcome = GameOverMenuOutcome.Title;
        },
    });

    public void Step(ControllerButton controllerInput)
    {
        // Latching comes before the pending-phase check, so presses made on the frame that only
        // applies a phase are not reported on the next step.
        controller.Latch(controllerInput);

        // A pending phase takes effect on its own frame, before any handler
        // inspects controls.
        if (PhaseAfterDisplayFrame is { } upcomingPhase)
        {
            PhaseAfterDisplayFrame = null;
            Phase = upcomingPhase;
            return;
        }

        ControllerButton pressed = controller.NewlyPressed;
        // The fade and main phases also advance the cursor animation.
        bool paletteStepped = Phase is GameOverMenuPhase.FadeIn
            or GameOverMenuPhase.Main or GameOverMenuPhase.FadeOutToContinue
            or GameOverMenuPhase.FadeOutToTitle;
        // Runs before the phase handler, so the cursor animation advances even on the step that
        // leaves Main.
        if (paletteStepped) { missile.Step(); }
        StepForGameOverMenuPhase[Phase](pressed);
    }

    /// The game-over page under the sprite layer, at the current fade level.
    public LayeredScene ComposeScene()
    {
        // The sprite buffer is filled before SpriteLayer is taken, so the layer holds this frame's
        // sprites.
        PrepareRenderSprites();
        DisplayLayer[] layers =
        [
            new PicturedPlaneLayer(screen.PagePictures("GameOver.Page"), Offset16<PlanePixels>.Zero),
            screen.SpriteLayer(),
        ];
        // Passing fade.Level makes the whole scene render at the current fade brightness.
        return new LayeredScene(screen.Paint(), layers, fade.Level);
    }

    private void PrepareRenderSprites()
    {
        ScreenSprites screenSprites = screen.Sprites;
        // BeginFrame and FinishFrame bracket every draw for this frame.
        screenSprites.BeginFrame();
        InstalledScreenContent content = screenContent;
        SpriteSheet sheet = spriteSheets.Get(SpriteSheetId.GameOver);
        // Uses BabyLook, so the resting look is drawn until the animation has shown a frame.
        content.GameOver.DrawBaby(screenSprites, sheet, BabyLook.Frame, BabyLook.Colours);
        content.GameOver.DrawEgg(screenSprites, sheet);
        // Passes SelectedItem along with the missile frame so the cursor follows the chosen
        // answer.
        content.GameOver.DrawCursor(screenSprites, sheet, missile.Frame, SelectedItem);
        screenSprites.FinishFrame();
    }

    private void StepBabyMetroid()
    {
        // Any cry the animation emits during this step is sent to QueueCry.
        baby.Step(QueueCry);
    }

    private void QueueCry(GameOverBabySound sound)
    {
        audio.QueueSound(CrySound(sound), GameOverMenuDefinitions.SoundPriority);
    }

    /// <summary>
    /// Looks up the effect for an animation cry in CrySounds.
    /// </summary>
    internal static SoundEffectId CrySound(GameOverBabySound sound) => CrySounds[sound];
}
