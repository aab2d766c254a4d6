/*
 * Runs the saved game's map screen as a per-step state machine over FileSelectMapNavigationPhase.
 * Each Step latches the controller and advances the arrows. The entry reveal must finish before
 * any phase logic runs. Phase then moves from the world map through window expansion and lazy
 * room-map creation to the room map, and from there back to the world or into a load fade. Outcome
 * stays null until the options or load path finishes, which is how the caller learns the screen is
 * done. ComposeScene reads the same Phase to choose which map to draw and at what brightness.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Frontend.Artwork;
using SuperMetroid.Core.Frontend.Map;
using SuperMetroid.Core.Frontend.Menus;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Saves;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.FileSelect;

/// <summary>
/// The map a saved game opens on: the world map with the saved area selected, which opens onto
/// that area's room map with the saved station marked. From the world map, B goes to the options
/// screen; from the room map, A loads the game at its saved station and B goes back to the world.
/// </summary>
public sealed partial class FileSelectMapMenuState : IMenuFrontendScreen, IComposedFrontendScene<LayeredScene>
{
    /// <summary>
    /// A new press of either Start or A counts as a confirm; Step masks the newly pressed bits with
    /// this.
    /// </summary>
    private const ControllerButton ConfirmButtons = ControllerButton.Start | ControllerButton.A;

    private readonly AudioQueues audio;
    private readonly ControllerInputState controller = new();
    private readonly FileSelectMapEntry entry = new();
    private readonly SharedGameState system;
    private readonly ZebesArea area;
    private readonly FileSelectAreaMapGraphics world;
    private readonly FileSelectStationMarker marker;
    private readonly FileSelectMapAnimations animations;
    /// <summary>
    /// Stays at full brightness until the LoadRequested phase darkens it; ComposeScene applies its
    /// level to every scene drawn after the black hold.
    /// </summary>
    private readonly ScreenFade loadFade = new(DisplayBrightness.Full);
    private InstalledScreenContent screenContent;
    private InstalledSpriteSheets spriteSheets;
    /// <summary>
    /// Null until the InitializingRoom phase builds it; the ??= there keeps a later pass through
    /// that phase, after a return to the world map, from replacing it.
    /// </summary>
    private FileSelectRoomMapGraphics? rooms;
    /// <summary>
    /// Starts in its ended state; phases that wait replace it with UpdateCountdown.Lasting before
    /// stepping it.
    /// </summary>
    private UpdateCountdown phaseWait = UpdateCountdown.Ended();

    public FileSelectMapMenuState(
        AudioQueues audio,
        SharedRandom random,
        SuperMetroidSaveSlot slot,
        ControllerButton controllerInput,
        InstalledScreenContent screenContent,
        InstalledSpriteSheets spriteSheets)
    {
        this.audio = Ensure.NotNull(audio);
        Ensure.NotNull(slot);
        this.screenContent = Ensure.NotNull(screenContent);
        this.spriteSheets = Ensure.NotNull(spriteSheets);
        // The buttons already held when the map opens are not read as pressed on its first step.
        controller.Latch(controllerInput);
        system = new SharedGameState(random);
        // Progress is loaded from the slot here; the world map draws from system.Progress, and the
        // room map is built with system.
        system.Progress.CopyFrom(slot.Progression);
        // A checkpoint outside Zebes is rejected before any map graphics are built; on success,
        // area holds the Zebes area used for window motions and the room map.
        if (!AreaIds.IsZebes(slot.Checkpoint.Area, out area))
            throw new ArgumentException($"The map opens only on a Zebes save; {slot.Checkpoint.Area} is none.", nameof(slot));
        world = new FileSelectAreaMapGraphics(slot.Checkpoint.Area, screenContent, spriteSheets);
        marker = new FileSelectStationMarker(slot.Checkpoint);
        animations = new FileSelectMapAnimations(screenContent.Maps.Arrows, screenContent.Maps.HighlightCycle);
        // Spreads LoadFadeFrames evenly over the brightness steps from black to full; integer
        // division drops any remainder, so the fade can end slightly early.
        loadFade.StepEvery(FileSelectMapDefinitions.LoadFadeFrames / DisplayBrightness.StepsFromBlackToFull);
    }

    public FileSelectMapNavigationPhase Phase { get; private set; } = FileSelectMapNavigationPhase.Area;

    public FileSelectMapOutcome? Outcome { get; private set; }

    /// <summary>True while the map's opening reveal still runs.</summary>
    internal bool IsEnteringArea => !entry.IsComplete;

    /// <summary>Where the room map's window shows the area: centred on the saved station.</summary>
    internal Offset16<MapPixels> RoomScroll =>
        new(marker.Anchor.X - MapFramingDefinitions.CentreColumn,
            marker.Anchor.Y - MapFramingDefinitions.FileSelect.CentreLine);

    /// <summary>
    /// Passes the new sheets to each graphics object already built; while rooms is still null it is
    /// skipped and picks up spriteSheets when it is created.
    /// </summary>
    public void BindSpriteSheets(InstalledSpriteSheets sheets)
    {
        spriteSheets = Ensure.NotNull(sheets);
        world.BindSheets(sheets);
        rooms?.BindSheets(sheets);
    }

    public void BindScreenContent(InstalledScreenContent catalog)
    {
        screenContent = Ensure.NotNull(catalog);
        world.BindScreenContent(catalog);
        rooms?.BindScreenContent(catalog);
        // Only the arrows are rebound on animations; the highlight cycle stays as given to the
        // constructor.
        animations.BindPresentation(catalog.Maps.Arrows);
    }

    public void Step(ControllerButton controllerInput)
    {
        // Latching before reading NewlyPressed makes it hold only the buttons that went down since
        // the previous step.
        controller.Latch(controllerInput);
        ControllerButton pressed = controller.NewlyPressed;
        // Arrows step on every call, even during the entry reveal, with a predicate that returns
        // false for every argument.
        animations.StepArrows(_ => false);
        // Until the entry reveal completes, input is latched but ignored and Phase does not
        // advance.
        if (!entry.IsComplete)
        {
            entry.Step();
            return;
        }
        switch (Phase)
        {
            case FileSelectMapNavigationPhase.Area:
                // Because of the else-if, confirm wins over B when both are newly pressed in the
                // same step.
                if ((pressed & ConfirmButtons) != 0)
                {
                    Confirm();
                    Phase = FileSelectMapNavigationPhase.PreparingWindow;
                }
                else if ((pressed & ControllerButton.B) != 0)
                {
                    Confirm();
                    Phase = FileSelectMapNavigationPhase.OptionsRequested;
                }
                break;
            case FileSelectMapNavigationPhase.PreparingWindow:
                // A one-step phase: the expansion wait comes from the saved area's window motion,
                // so its length differs per area.
                phaseWait = UpdateCountdown.Lasting(FileSelectMapWindowMotions.Get(area).MovingUpdates);
                Phase = FileSelectMapNavigationPhase.ExpandingWindow;
                break;
            case FileSelectMapNavigationPhase.ExpandingWindow:
                // StepEnds runs once per step, and the phase changes on the step where the
                // countdown ends.
                if (phaseWait.StepEnds()) Phase = FileSelectMapNavigationPhase.InitializingRoom;
                break;
            case FileSelectMapNavigationPhase.InitializingRoom:
                rooms ??= new FileSelectRoomMapGraphics(system, area, screenContent, spriteSheets);
                Phase = FileSelectMapNavigationPhase.Room;
                break;
            case FileSelectMapNavigationPhase.Room:
                // The station marker animates only while the room map is shown, here and during
                // loading.
                marker.Step();
                if ((pressed & ConfirmButtons) != 0)
                {
                    Confirm();
                    phaseWait = UpdateCountdown.Lasting(FileSelectMapDefinitions.LoadPreludeFrames);
                    Phase = FileSelectMapNavigationPhase.LoadRequested;
                }
                else if ((pressed & ControllerButton.B) != 0)
                {
                    Confirm();
                    phaseWait = UpdateCountdown.Lasting(FileSelectMapDefinitions.ReturnSetupFrames);
                    Phase = FileSelectMapNavigationPhase.AreaReturnRequested;
                }
                break;
            case FileSelectMapNavigationPhase.AreaReturnRequested:
                if (phaseWait.StepEnds()) Phase = FileSelectMapNavigationPhase.Area;
                break;
            case FileSelectMapNavigationPhase.OptionsRequested:
                // Outcome is set on every step spent in this phase; nothing here moves Phase out
                // of OptionsRequested.
                Outcome = FileSelectMapOutcome.Options;
                break;
            case FileSelectMapNavigationPhase.LoadRequested:
                marker.Step();
                // The prelude countdown runs first; once it has ended, later steps darken the
                // fade, and Outcome becomes Load on the step where Darken returns true.
                if (phaseWait.IsRunning)
                    phaseWait.StepEnds();
                else if (loadFade.Darken())
                    Outcome = FileSelectMapOutcome.Load;
                break;
            default:
                // Reached only for a Phase value that none of the cases above handles.
                throw new InvalidOperationException($"Undefined file select map phase {Phase}.");
        }
    }

    private void Confirm() =>
        audio.QueueSound((SoundEffectId)SamusSound.MenuConfirm, SoundRequestPriority.Normal);

    public LayeredScene ComposeScene()
    {
        // During the entry's BlackHold the world map is composed but forced to black, so nothing
        // shows yet.
        if (entry.Phase == FileSelectMapEntryPhase.BlackHold)
            return (LayeredScene)world.ComposeScene(system.Progress).AtBrightness(DisplayBrightness.Black);
        // The room map shows only in Room and LoadRequested, and only once rooms exists; every
        // other phase, including window expansion and the return wait, draws the world map.
        LayeredScene scene = rooms is not null && Phase is FileSelectMapNavigationPhase.Room or FileSelectMapNavigationPhase.LoadRequested
            ? rooms.ComposeScene(RoomScroll, marker, animations)
            : world.ComposeScene(system.Progress);
        // Outside loading, loadFade is still full, so the scene keeps full brightness.
        return (LayeredScene)scene.AtBrightness(loadFade.Level);
    }
}
