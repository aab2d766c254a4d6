/*
 * Runs the pre-game options screen as a phase machine that moves forward once per Step. Newly
 * pressed buttons reach a handler only in the Browsing phase, and Browse sends them to the handler
 * for the shown page. Those handlers change the cursor row, the settings or Phase. Dissolve stores
 * a target page, which DissolveOut swaps in once the shared fade reaches black. The controller
 * page adds a heading scroll-down after entering and a scroll-up before leaving. ComposeScene
 * draws the current state each frame. Outcome stays null until the exit fade finishes.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Frontend.Artwork;
using SuperMetroid.Core.Frontend.Menus;
using SuperMetroid.Core.Frontend.Options.Artwork;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Core.Frontend.Options;

/// <summary>
/// The game options screen shown before a game starts: start the game, pick the text language,
/// and the controller and special settings pages. It fades in from black, dissolves between its
/// pages, scrolls the controller page's heading in and out, and fades out to the intro or back to
/// the file select.
/// </summary>
public sealed partial class GameOptionsMenuState : IMenuFrontendScreen, IComposedFrontendScene<LayeredScene>
{
    /// <summary>
    /// Either Start or A confirms, because every test masks the pressed buttons against this pair.
    /// </summary>
    private const ControllerButton ConfirmButtons = ControllerButton.Start | ControllerButton.A;

    private readonly AudioQueues audio;
    internal readonly MenuScreen screen;
    private readonly MenuMissileAnimation missile;
    private readonly ControllerInputState controller = new();
    /// <summary>
    /// Starts black so the FadeIn phase brightens from black. The same fade serves the fade-in,
    /// both halves of each dissolve and both exits, which never overlap.
    /// </summary>
    private readonly ScreenFade fade = new(DisplayBrightness.Black);
    /// <summary>
    /// Counts the wait after the fade to the intro. Nothing here restarts it.
    /// </summary>
    private readonly UpdateCountdown blackHold = UpdateCountdown.Lasting(GameOptionsDefinitions.BlackHoldUpdates);
    /// <summary>
    /// Both sheets and content can be replaced later by the Bind methods. PrepareRenderSprites
    /// reads them again on every frame.
    /// </summary>
    private InstalledScreenContent screenContent;
    private InstalledSpriteSheets spriteSheets;

    /// <summary>
    /// Not reset when a sub-page is left, so returning to the primary page keeps the cursor on the
    /// row that opened the sub-page.
    /// </summary>
    private GameOptionsPrimaryRow primaryRow = GameOptionsPrimaryRow.StartGame;
    /// <summary>
    /// Set back to the top row each time the controller page is opened from the primary page.
    /// </summary>
    private GameOptionsControllerRow controllerRow = GameOptionsPageRows.Controller.Top;
    /// <summary>
    /// Likewise set back to the top row each time the special page is opened.
    /// </summary>
    private GameOptionsSpecialRow specialRow = GameOptionsPageRows.Special.Top;

    /// <summary>The page shown once the running dissolve turns black.</summary>
    private GameOptionsPage pageAfterDissolve;

    /// <summary>
    /// The passed-in settings become the values this screen edits. The screen starts in FadeIn on
    /// the primary page, with the cursor on Start Game.
    /// </summary>
    public GameOptionsMenuState(
        AudioQueues audio,
        InstalledScreenContent screenContent,
        InstalledSpriteSheets spriteSheets,
        ControllerBindings controllerBindings,
        bool iconCancelEnabled,
        bool moonwalkEnabled,
        TextLanguage language)
    {
        this.audio = Ensure.NotNull(audio);
        this.screenContent = Ensure.NotNull(screenContent);
        missile = new MenuMissileAnimation(screenContent.GameOptions.CursorFrameDuration);
        screen = new MenuScreen(screenContent.Backdrops.Menus, Ensure.NotNull(spriteSheets));
        // Assigns spriteSheets through the method marked MemberNotNull, so the field is set before
        // the constructor returns.
        BindSpriteSheets(spriteSheets);
        ControllerBindings = Ensure.NotNull(controllerBindings);
        IconCancelEnabled = iconCancelEnabled;
        MoonwalkEnabled = moonwalkEnabled;
        Language = language;
        primaryRow = GameOptionsPrimaryRow.StartGame;
        Phase = GameOptionsPhase.FadeIn;
    }

    /// <summary>
    /// Step switches on this and throws on an undefined value.
    /// </summary>
    public GameOptionsPhase Phase { get; private set; }

    /// <summary>
    /// Set only in two places: to Intro at the end of the black hold, and to FileSelect at the end
    /// of the back-out fade.
    /// </summary>
    public GameOptionsMenuOutcome? Outcome { get; private set; }

    /// <summary>
    /// Changes only inside DissolveOut, once the screen is black, so a new page never appears at
    /// full brightness.
    /// </summary>
    public GameOptionsPage Page { get; private set; } = GameOptionsPage.Primary;

    public TextLanguage Language { get; private set; }

    public ControllerBindings ControllerBindings { get; private set; }

    public bool IconCancelEnabled { get; private set; }

    public bool MoonwalkEnabled { get; private set; }

    /// <summary>The route the chosen game starts on, kept for the game this screen starts.</summary>
    public SaveStartupRoute StartupRoute { get; init; }

    /// <summary>How far the controller page's heading has scrolled, 0 to ControllerScrollLimit.</summary>
    internal int ControllerScroll { get; private set; }

    /// <summary>The row the cursor points at on the shown page.</summary>
    internal GameOptionsRow SelectedRow => Page switch
    {
        GameOptionsPage.Primary => new GameOptionsRow.OnPrimaryPage(primaryRow),
        GameOptionsPage.Controller => new GameOptionsRow.OnControllerPage(controllerRow),
        GameOptionsPage.Special => new GameOptionsRow.OnSpecialPage(specialRow),
        _ => throw new InvalidOperationException($"Undefined options page {Page}."),
    };

    /// <summary>
    /// Stores the sheets and rebinds the menu screen's pictures to them. It can be called again
    /// later to swap the sheets.
    /// </summary>
    [MemberNotNull(nameof(spriteSheets))]
    public void BindSpriteSheets(InstalledSpriteSheets sheets)
    {
        spriteSheets = Ensure.NotNull(sheets);
        screen.BindScreenPictures(sheets);
    }

    /// <summary>
    /// Replaces the content while keeping the menu state. The cursor missile takes the new frame
    /// duration and the backdrop is swapped.
    /// </summary>
    public void BindScreenContent(InstalledScreenContent catalog)
    {
        screenContent = Ensure.NotNull(catalog);
        missile.Rebind(catalog.GameOptions.CursorFrameDuration);
        screen.Backdrop = catalog.Backdrops.Menus;
    }

    /// <summary>
    /// Moves the screen forward by one update. Input is latched before NewlyPressed is read, so
    /// each call acts on this call's input.
    /// </summary>
    public void Step(ControllerButton controllerInput)
    {
        controller.Latch(controllerInput);
        ControllerButton pressed = controller.NewlyPressed;
        // The missile advances only in phases where the cursor policy names a page. In other
        // phases it holds its frame.
        if (GameOptionsCursorPolicy.Select(Phase, Page) is not null)
            missile.Step();
        switch (Phase)
        {
            case GameOptionsPhase.FadeIn:
                // Input is ignored until the fade-in reports that it is done.
                if (fade.Brighten()) Phase = GameOptionsPhase.Browsing;
                break;
            case GameOptionsPhase.Browsing:
                Browse(pressed);
                break;
            case GameOptionsPhase.DissolveOut:
                // First half of a dissolve. At black the pending page becomes the shown page, and
                // DissolveIn brightens it.
                if (fade.Darken())
                {
                    Page = pageAfterDissolve;
                    Phase = GameOptionsPhase.DissolveIn;
                }
                break;
            case GameOptionsPhase.DissolveIn:
                // Only the controller page scrolls its heading in after a dissolve. The other
                // pages go straight to browsing.
                if (fade.Brighten())
                    Phase = Page == GameOptionsPage.Controller ? GameOptionsPhase.ScrollControllerDown : GameOptionsPhase.Browsing;
                break;
            case GameOptionsPhase.ScrollControllerDown:
                // Clamping lets an increment that overshoots land exactly on the limit, which the
                // equality test below needs. For example, with a limit of 30 and 4 per frame, the
                // scroll goes 28 then 30, never 32.
                ControllerScroll = Math.Min(GameOptionsDefinitions.ControllerScrollLimit,
                    ControllerScroll + GameOptionsDefinitions.ControllerScrollPixelsPerFrame);
                if (ControllerScroll == GameOptionsDefinitions.ControllerScrollLimit) Phase = GameOptionsPhase.Browsing;
                break;
            case GameOptionsPhase.ScrollControllerUp:
                // Clamped at 0. Reaching 0 starts the dissolve to the primary page, so leaving the
                // controller page runs scroll up, dissolve out, dissolve in.
                ControllerScroll = Math.Max(0, ControllerScroll - GameOptionsDefinitions.ControllerScrollPixelsPerFrame);
                if (ControllerScroll == 0) Dissolve(GameOptionsPage.Primary);
                break;
            // Lasts exactly one Step before the fade to the intro begins.
            case GameOptionsPhase.StartGame:
                Phase = GameOptionsPhase.FadeOutToIntro;
                break;
            case GameOptionsPhase.FadeOutToIntro:
                if (fade.Darken()) Phase = GameOptionsPhase.BlackHold;
                break;
            case GameOptionsPhase.BlackHold:
                // Intro is reported only after both the fade to black and the
                // BlackHoldUpdates-long hold have finished.
                if (blackHold.StepEnds()) Outcome = GameOptionsMenuOutcome.Intro;
                break;
            case GameOptionsPhase.FadeOutToFileSelect:
                // The file-select exit reports as soon as the screen is black, with no hold.
                if (fade.Darken()) Outcome = GameOptionsMenuOutcome.FileSelect;
                break;
            default:
                throw new InvalidOperationException($"Undefined options phase {Phase}.");
        }
    }

    /// <summary>
    /// Runs only in the Browsing phase, so no page handler acts during fades or scrolls.
    /// </summary>
    private void Browse(ControllerButton pressed)
    {
        switch (Page)
        {
            case GameOptionsPage.Primary:
                BrowsePrimary(pressed);
                break;
            case GameOptionsPage.Controller:
                BrowseController(pressed);
                break;
            case GameOptionsPage.Special:
                BrowseSpecial(pressed);
                break;
        }
    }

    private void BrowsePrimary(ControllerButton pressed)
    {
        // A cursor move uses up the whole press, so nothing else in the same press is handled.
        if (MovesCursor(pressed, GameOptionsPageRows.Primary, ref primaryRow))
            return;
        // B backs out from any row. It is checked before the confirm buttons, so pressing B with A
        // leaves rather than choosing.
        if ((pressed & ControllerButton.B) != 0)
        {
            Confirm();
            Phase = GameOptionsPhase.FadeOutToFileSelect;
            return;
        }
        if ((pressed & ConfirmButtons) == 0)
            return;
        Confirm();
        switch (primaryRow)
        {
            case GameOptionsPrimaryRow.StartGame:
                Phase = GameOptionsPhase.StartGame;
                break;
            // The language rows only set Language. The phase stays Browsing and the cursor stays
            // put.
            case GameOptionsPrimaryRow.EnglishText:
                Language = TextLanguage.English;
                break;
            case GameOptionsPrimaryRow.JapaneseText:
                Language = TextLanguage.Japanese;
                break;
            case GameOptionsPrimaryRow.ControllerSettings:
                // The row is reset before the dissolve starts, so the controller page opens at its
                // top row.
                controllerRow = GameOptionsPageRows.Controller.Top;
                Dissolve(GameOptionsPage.Controller);
                break;
            case GameOptionsPrimaryRow.SpecialSettings:
                specialRow = GameOptionsPageRows.Special.Top;
                Dissolve(GameOptionsPage.Special);
                break;
        }
    }

    /// <summary>
    /// On an action's row, pressing one of the assignable buttons gives the action that button
    /// and swaps the action that had it onto the old one. Exit leaves the page; Reset restores the
    /// default bindings.
    /// </summary>
    private void BrowseController(ControllerButton pressed)
    {
        if (MovesCursor(pressed, GameOptionsPageRows.Controller, ref controllerRow))
            return;
        switch (controllerRow)
        {
            case GameOptionsControllerRow.AssignsAction assigns:
                // Buttons are tried in AssignableButtons order, and only the first one pressed is
                // used. The new bindings value returned by AssignAndSwap replaces
                // ControllerBindings.
                foreach (ControllerButton button in ControllerBindings.AssignableButtons)
                {
                    if ((pressed & button) == 0)
                        continue;
                    Confirm();
                    ControllerBindings = ControllerBindings.AssignAndSwap(assigns.Action, button);
                    return;
                }
                break;
            // Exit first scrolls the heading back up. Step starts the dissolve to the primary page
            // once the scroll reaches 0.
            case GameOptionsControllerRow.Exit when (pressed & ConfirmButtons) != 0:
                Confirm();
                Phase = GameOptionsPhase.ScrollControllerUp;
                break;
            case GameOptionsControllerRow.Reset when (pressed & ConfirmButtons) != 0:
                Confirm();
                // Replaces every binding at once. The cursor stays on Reset.
                ControllerBindings = ControllerBindings.Default;
                break;
        }
    }

    private void BrowseSpecial(ControllerButton pressed)
    {
        if (MovesCursor(pressed, GameOptionsPageRows.Special, ref specialRow))
            return;
        // On the toggle rows, Left and Right also flip the setting. Exit accepts only Start or A.
        bool toggles = (pressed & (ConfirmButtons | ControllerButton.Left | ControllerButton.Right)) != 0;
        switch (specialRow)
        {
            case GameOptionsSpecialRow.IconCancel when toggles:
                Confirm();
                IconCancelEnabled = !IconCancelEnabled;
                break;
            case GameOptionsSpecialRow.Moonwalk when toggles:
                Confirm();
                MoonwalkEnabled = !MoonwalkEnabled;
                break;
            case GameOptionsSpecialRow.Exit when (pressed & ConfirmButtons) != 0:
                Confirm();
                // The special page has no heading scroll, so leaving it dissolves straight back.
                Dissolve(GameOptionsPage.Primary);
                break;
        }
    }

    /// <summary>Up and Down move the cursor through the page's rows, wrapping at either end.</summary>
    private bool MovesCursor<TRow>(ControllerButton pressed, MenuRowOrder<TRow> rows, ref TRow row)
    {
        // Up is checked first, so pressing both Up and Down moves up. The wrap result from Above
        // and Below is discarded.
        if ((pressed & ControllerButton.Up) != 0)
            row = rows.Above(row, out _);
        else if ((pressed & ControllerButton.Down) != 0)
            row = rows.Below(row, out _);
        else
            return false;
        // Every cursor move queues the cursor sound. All menu sounds share MenuSoundPriority.
        audio.QueueSound((SoundEffectId)SamusSound.MenuCursor, GameOptionsDefinitions.MenuSoundPriority);
        return true;
    }

    /// <summary>
    /// Queues the confirm sound at the same priority as the cursor sound.
    /// </summary>
    private void Confirm() =>
        audio.QueueSound((SoundEffectId)SamusSound.MenuConfirm, GameOptionsDefinitions.MenuSoundPriority);

    /// <summary>
    /// Only records the target and starts the darkening. Step changes Page when DissolveOut reaches
    /// black.
    /// </summary>
    private void Dissolve(GameOptionsPage page)
    {
        pageAfterDissolve = page;
        Phase = GameOptionsPhase.DissolveOut;
    }

    /// <summary>
    /// Draws the current state into the screen's sprites and pictures. The controller page is
    /// offset by the limit minus the scroll: a full limit away at scroll 0, and 0 at the limit.
    /// Other pages have no offset.
    /// </summary>
    public LayeredScene ComposeScene()
    {
        PrepareRenderSprites();
        ShownOptionsPage shown = new(Page, Language, ControllerBindings, IconCancelEnabled, MoonwalkEnabled);
        return MenuSceneComposer.Capture(
            screen,
            screen.PagePictures(GameOptionsNames.BackgroundFrame),
            screen.PagePictures(shown.Frames()),
            Page == GameOptionsPage.Controller ? GameOptionsDefinitions.ControllerScrollLimit - ControllerScroll : 0,
            fade.Level);
    }

    /// <summary>
    /// Rebuilds the sprite list from scratch each frame, between BeginFrame and FinishFrame.
    /// </summary>
    private void PrepareRenderSprites()
    {
        ScreenSprites sprites = screen.Sprites;
        sprites.BeginFrame();
        GameOptionsPresentation presentation = screenContent.GameOptions;
        SpriteSheet sheet = spriteSheets.Get(SpriteSheetId.GameOptions);
        // Uses the same offset as the page pictures in ComposeScene, so the heading and the page
        // move together.
        presentation.DrawHeading(sprites, sheet, Page,
            Page == GameOptionsPage.Controller ? GameOptionsDefinitions.ControllerScrollLimit - ControllerScroll : 0);
        // The cursor is drawn only when the policy's page is the shown page. In phases where the
        // policy gives no page, no cursor is drawn.
        if (GameOptionsCursorPolicy.Select(Phase, Page) is { } cursorPage && cursorPage == Page)
            GameOptionsPresentation.DrawCursor(sprites, sheet, missile.Frame, presentation.CursorPosition(SelectedRow));
        sprites.FinishFrame();
    }
}
