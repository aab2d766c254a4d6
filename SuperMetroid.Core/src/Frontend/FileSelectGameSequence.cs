/*
 * Runs the file-select part of the frontend as a small state machine: each Step hands the frame's
 * controller input to the current Stage, and the Stage calls back into one private handler here.
 * The save-slot screen leads back to the title or on to the options screen. The options screen
 * leads back to the slots, or into the intro, a direct game load, a saved Ceres destruction, or
 * the map-preparing stage. That stage opens the area map for saves on Zebes, and the map either
 * loads the saved checkpoint or returns to options. Handlers share the session (saves, display,
 * audio, artwork) and switch stages by replacing Current. The sequence, each stage and each
 * stage's Screen are also described to a state graph, so they can be written, visited and rebuilt.
 */
namespace SuperMetroid.Core.Frontend;

using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Frontend.CeresCinematics;
using SuperMetroid.Core.Frontend.FileSelect;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Options;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Runtime;
using SuperMetroid.Core.Saves;

internal sealed partial class FileSelectGameSequence(FrontendSession session, FileSelectGameSequence.Stage stage)
  : IFrontendPhase, IStateGraphNode
{
  /// <summary>
  /// Kept as a field so the state-graph writer and visitor below can reach it. Every handler
  /// reaches saves, display, audio and phase changes through it.
  /// </summary>
  private FrontendSession session = session;

  /// <summary>
  /// Starts as the stage given to the constructor, after passing through Ensure.NotNull. Only the
  /// handlers replace it; Step never does. Name and IsWaitingOutDisplayFrame forward to it, so both
  /// change as soon as a handler swaps stages.
  /// </summary>
  internal Stage Current { get; private set; } = Ensure.NotNull(stage);
  /// <summary>
  /// This property and the next two return the same values whatever stage is current.
  /// </summary>
  public SuperMetroidGameState State => SuperMetroidGameState.FileSelect;
  public PhaseRandomStep RandomStep => PhaseRandomStep.Advance;
  public GamePhaseAudio Audio => GamePhaseAudio.Ordinary;
  public string Name => Current.Name;
  public bool IsWaitingOutDisplayFrame => Current.IsWaitingOutDisplayFrame;

  /// <summary>
  /// Dispatch runs in two steps: the stage picks which private handler runs. A new stage therefore
  /// needs both a Stage subclass and a handler in this class.
  /// </summary>
  public void Step(ControllerButton controllerInput)
  {
    Current.Run(this, controllerInput);
  }

  private void RunSaveSlots(
    FileSelectMenuState slots, ControllerButton controllerInput)
  {
    FileSelectSaveChange stored = slots.Step(controllerInput);
    // Any change to the stored saves raises SavesChanged. A Cleared change also wipes every stored
    // explored map, so no map data outlives the save it belonged to.
    if(stored != FileSelectSaveChange.None) session.RaiseSavesChanged();
    if(stored == FileSelectSaveChange.Cleared)
      StoredExploredMapLoads.ClearAll(session.storedExploredMaps);
    // Published after Step, so the display shows this frame's menu state even when an outcome
    // below moves on.
    session.display.Publish(slots);
    // Title leaves the file-select sequence entirely and starts the title sequence from its
    // Starting stage.
    if(slots.Outcome == FileSelectMenuOutcome.Title)
    {
      session.EnterTitle(TitleGameSequence.Stage.Starting.Instance);
      return;
    }
    // Any outcome other than Title or NewGame keeps this stage, so the slot menu runs again next
    // frame.
    if(slots.Outcome != FileSelectMenuOutcome.NewGame)
      return;
    // NewGame is handled for both empty and filled slots. SelectedSlotContainsSave tells the
    // session which it is, and session.LoadingExistingSave then decides below whether the slot is
    // read.
    session.SelectSaveSlot(
      slots.SelectedSaveSlot,
      slots.SelectedSlotContainsSave);
    session.RaiseSavesChanged();
    // For an empty slot this stays null, and each option falls back: default bindings, icon cancel
    // and moonwalk off, English, and the opening-cinematic route.
    SuperMetroidSaveSlot? slot = session.LoadingExistingSave
      ? session.saves.ReadSlot(session.SelectedSaveSlot)
      : null;
    GameOptionsMenuState options = session.Show(new GameOptionsMenuState(
            session.audio,
            session.Artwork.ScreenContent,
            session.Artwork.SpriteSheets,
            slot?.ControllerBindings ?? ControllerBindings.Default,
            slot?.IconCancelEnabled ?? false,
            slot?.MoonwalkEnabled ?? false,
            slot?.Language ?? TextLanguage.English)
    { StartupRoute = slot?.StartupRoute ?? SaveStartupRoute.OpeningCinematic });
    // The stage is switched before publishing, so the stage and the display name the same screen.
    Current = new Stage.Options(options);
    session.display.Publish(options);
  }

  private void RunOptions(
    GameOptionsMenuState options, ControllerButton controllerInput)
  {
    options.Step(controllerInput);
    session.display.Publish(options);
    // Going back builds a fresh save-slot menu from the session's saves rather than reusing the
    // previous one, so it reflects any change made since.
    if(options.Outcome == GameOptionsMenuOutcome.FileSelect)
    {
      FileSelectMenuState slots = session.Show(new FileSelectMenuState(
              session.saves,
              session.audio,
              session.Artwork.ScreenContent,
              session.Artwork.SpriteSheets));
      Current = new Stage.SaveSlots(slots);
      session.display.Publish(slots);
      return;
    }
    // Only the Intro outcome goes further. Every other outcome keeps the options stage running.
    if(options.Outcome != GameOptionsMenuOutcome.Intro)
      return;
    // The chosen options reach the session before any route below, so each later load or cinematic
    // sees them.
    session.ChooseOptions(options);
    // An existing save is routed by the StartupRoute stored in it: opening cinematic, Ceres
    // destruction, Ceres elevator arrival, or anything else, which goes to the area map.
    if(session.LoadingExistingSave)
    {
      SuperMetroidSaveSlot start =
        session.saves.ReadSavedSlot(session.SelectedSaveSlot);
      if(start.StartupRoute == SaveStartupRoute.OpeningCinematic)
      {
        // The slot read here is retained before either branch below, so it is kept whether the
        // cinematic plays or is skipped.
        session.RetainSpacetimeRestart(start);
        // The skip assist closes the options menu and loads the selected game straight away. The
        // display goes black until the load shows something.
        if(session.Assists.SkipOpeningCinematic)
        {
          session.Close<GameOptionsMenuState>();
          session.Enter(GameDataLoadRoute.SelectedGame);
          session.display.PublishBlack();
          return;
        }
        StartIntro(options);
        return;
      }
      if(start.StartupRoute == SaveStartupRoute.CeresDestruction)
      {
        StartSavedCeresDestruction(start);
        return;
      }
      // Goes straight to the selected-game load route and blanks the display.
      if(start.StartupRoute == SaveStartupRoute.CeresElevatorArrival)
      {
        session.Enter(GameDataLoadRoute.SelectedGame);
        session.display.PublishBlack();
        return;
      }
      // For any other route the options menu is closed and PreparingMap takes over. Its Run calls
      // PrepareAreaMap on the next Step, not this one.
      session.Close<GameOptionsMenuState>();
      Current = Stage.PreparingMap.Instance;
      session.display.PublishBlack();
      return;
    }
    // A new game has no stored route, so only the skip assist decides between a direct load and
    // the intro.
    if(session.Assists.SkipOpeningCinematic)
    {
      session.Close<GameOptionsMenuState>();
      session.Enter(GameDataLoadRoute.SelectedGame);
      session.display.PublishBlack();
      return;
    }
    StartIntro(options);
  }

  /// <summary>
  /// The intro uses the language picked on the options screen just finished. It is shown through
  /// the session, entered as the next phase, and published as an intro frame.
  /// </summary>
  private void StartIntro(GameOptionsMenuState options)
  {
    IntroCinematicState intro = session.Show(
      CreateIntroCinematic(options.Language));
    session.EnterIntro(intro);
    session.display.PublishIntro(intro);
  }

  /// <summary>
  /// MapSlotShowsMap deals with every save that is not on Zebes by itself and returns false,
  /// leaving Current unchanged. Only Zebes saves release the runtime and build the map. The current
  /// input goes to the map's constructor, and ShowAreaMap may switch straight to options if the new
  /// map already reports that outcome.
  /// </summary>
  private void PrepareAreaMap(ControllerButton controllerInput)
  {
    if(!MapSlotShowsMap(out SuperMetroidSaveSlot? slot))
      return;
    session.ReleaseRuntime();
    FileSelectMapMenuState map = session.Show(new FileSelectMapMenuState(
            session.audio,
            session.Random,
            slot,
            controllerInput,
            session.Artwork.ScreenContent,
            session.Artwork.SpriteSheets));
    Current = new Stage.Map(map);
    ShowAreaMap(map, slot);
  }

  /// <summary>
  /// The save checks run again on every frame. A Load outcome is acted on before Step, so the Load
  /// set during one frame's Step is handled on the next frame. During that frame
  /// Map.IsWaitingOutDisplayFrame reports true.
  /// </summary>
  private void RunAreaMap(FileSelectMapMenuState map, ControllerButton controllerInput)
  {
    if(!MapSlotShowsMap(out SuperMetroidSaveSlot? mapSlot))
      return;
    if(map.Outcome == FileSelectMapOutcome.Load)
    {
      session.Close<FileSelectMapMenuState>();
      session.Enter(GameDataLoadRoute.SavedCheckpoint);
      session.display.PublishBlack();
      return;
    }
    map.Step(controllerInput);
    ShowAreaMap(map, mapSlot);
  }

  /// <summary>
  /// Publishes the map. If the map asks for options, it builds the options menu from the saved
  /// slot's bindings, toggles and language, then switches the stage.
  /// </summary>
  private void ShowAreaMap(
    FileSelectMapMenuState map, SuperMetroidSaveSlot mapSlot)
  {
    session.display.Publish(map);
    if(map.Outcome != FileSelectMapOutcome.Options)
      return;
    GameOptionsMenuState options = session.Show(new GameOptionsMenuState(
            session.audio,
            session.Artwork.ScreenContent,
            session.Artwork.SpriteSheets,
            mapSlot.ControllerBindings,
            mapSlot.IconCancelEnabled,
            mapSlot.MoonwalkEnabled,
            mapSlot.Language));
    Current = new Stage.Options(options);
    session.display.Publish(options);
  }

  /// <summary>
  /// Returns true only when the saved route is not Ceres destruction and the checkpoint area is on
  /// Zebes. In every other case this method starts the next step itself and returns false.
  /// ContinueSavedGame runs before the slot is read.
  /// </summary>
  private bool MapSlotShowsMap(out SuperMetroidSaveSlot? mapSlot)
  {
    session.ContinueSavedGame();
    mapSlot = session.saves.ReadSavedSlot(session.SelectedSaveSlot);
    // Checked before the area test, so a save on the Ceres destruction route never reaches the
    // map, whatever area its checkpoint names.
    if(mapSlot.StartupRoute == SaveStartupRoute.CeresDestruction)
    {
      StartSavedCeresDestruction(mapSlot);
      return false;
    }
    if(AreaIds.IsZebes(mapSlot.Checkpoint.Area))
      return true;
    // The result of SetupSelectedGame picks the fade target: true fades toward the Ceres arrival,
    // false fades toward ordinary gameplay. Both paths publish black and return false.
    if(session.SetupSelectedGame())
    {
      session.BeginGameplayFadeIn(GameplayFadeTarget.CeresArrival);
      session.display.PublishBlack();
    }
    else
    {
      session.BeginGameplayFadeIn(GameplayFadeTarget.Gameplay);
      session.display.PublishBlack();
    }
    return false;
  }

  /// <summary>
  /// Builds a selected-game runtime and fills it from the slot: restored player state, then HUD,
  /// then a loading frame, then the selected options. It then begins the destruction with
  /// SamusEscaped as the outcome. Each step after the first works on the runtime created at the
  /// top.
  /// </summary>
  private void StartSavedCeresDestruction(SuperMetroidSaveSlot slot)
  {
    SuperMetroidRuntime runtime = session.CreateGameplayRuntime(GameplayRuntimePurpose.SelectedGame);
    runtime.RoomLoader.RestoreSavedPlayerState(slot);
    FrontendSession.InitializeSelectedGameHud(slot, runtime);
    runtime.FrameBoundary.PublishWhileLoading();
    session.ApplySelectedGameOptions(runtime);
    session.BeginCeresDestruction(
      CeresDestructionOutcome.SamusEscaped, runtime);
    session.display.PublishBlack();
  }

  /// <summary>
  /// The inner target-typed new builds the intro's first constructor argument from the Samus
  /// overreads and the shell-fragment fall curve. Random and the boost cadence are taken from the
  /// session, so the intro uses the session's random source.
  /// </summary>
  private IntroCinematicState CreateIntroCinematic(TextLanguage language)
  {
    return new(
      new(
        session.Artwork.SamusOverreads,
        session.Artwork.BossAndIntroOverreads.ShellFragmentFallPastCurve),
      session.audio,
      session.Artwork.FlashbackSamusArtwork(),
      session.Artwork.IntroCinematicArt,
      language)
    {
      Random = session.Random,
      UnauthoredBoostCadence = session.unauthoredBoostCadence,
      NarrationPresentation =
        session.Artwork.ScreenContent.IntroNarration
    };
  }

  internal abstract partial class Stage : IStateGraphNode
  {
    /// <summary>
    /// These members feed the sequence's Name, IsWaitingOutDisplayFrame and Step. Run receives the
    /// owning sequence because the stages hold no reference to it.
    /// </summary>
    internal abstract string Name { get; }
    internal abstract bool IsWaitingOutDisplayFrame { get; }
    internal abstract void Run(
      FileSelectGameSequence fileSelect, ControllerButton controllerInput);

    /// <summary>
    /// Private protected, so only nested subclasses in this assembly can derive from Stage.
    /// </summary>
    private protected Stage()
    {
    }

    internal sealed partial class SaveSlots : Stage, IStateGraphNode
    {
      internal FileSelectMenuState Screen { get; }

      public SaveSlots(FileSelectMenuState screen)
      {
        Screen = Ensure.NotNull(screen);
      }

      /// <summary>
      /// Uses the menu phase's Name, whereas Options and Map use the phase's ToString.
      /// </summary>
      internal override string Name => Screen.Phase.Name;

      /// <summary>
      /// Forwards the menu's own flag, so the sequence can report a frame being waited out while
      /// the slot menu is showing.
      /// </summary>
      internal override bool IsWaitingOutDisplayFrame =>
        Screen.IsWaitingOutDisplayFrame;

      internal override void Run(
        FileSelectGameSequence fileSelect, ControllerButton controllerInput)
      {
        fileSelect.RunSaveSlots(Screen, controllerInput);
      }

/// <summary>
/// Writes the constructor argument first, under the "(screen)" field, so a reader can rebuild the
/// stage. It then writes Screen again as its own "Screen" field and adds the base Stage's zero
/// fields.
/// </summary>
private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_SaveSlots(IStateGraphWriter __writer) {
__writer.Fields(1);
__writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_SaveSlots_0);
__writer.Write(Screen);
__StateWriteOwn_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_SaveSlots(__writer);
__StateWriteOwnAll_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage(__writer);
}
private void __StateWriteOwn_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_SaveSlots(IStateGraphWriter __writer) {
__writer.Fields(1);
__writer.Field(__StateField_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_SaveSlots_0);
__writer.Write(Screen);
}
/// <summary>
/// Screen is this stage's only child in the graph; the base Stage adds none.
/// </summary>
private void __StateVisitOwn_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_SaveSlots(IStateGraphVisitor __visitor) {
__visitor.Child(__StateField_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_SaveSlots_0, Screen);
}
private void __StateVisit_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_SaveSlots(IStateGraphVisitor __visitor) {
__StateVisit_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage(__visitor);
__StateVisitOwn_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_SaveSlots(__visitor);
}

/// <summary>
/// Registering through the static method lets one call describe this type wherever it is reached in
/// the graph.
/// </summary>
void IStateGraphNode.Describe(IStateGraphRegistry __registry) {
__StateRegister(__registry);
}

/// <summary>
/// Field names are keyed by the nested type's full name, with "+" between the nesting levels.
/// </summary>
private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_SaveSlots_0 = new StateGraphField("SuperMetroid.Core.Frontend.FileSelectGameSequence+Stage+SaveSlots", "Screen");
private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_SaveSlots_0 = new StateGraphField("SuperMetroid.Core.Frontend.FileSelectGameSequence+Stage+SaveSlots", "(screen)");
/// <summary>
/// Begin returns false once the type is already registered, so repeated calls do nothing. The node
/// gets a writer, a reader factory using the (reader, restore) constructor, and a visitor.
/// </summary>
new internal static void __StateRegister(IStateGraphRegistry __registry) {
if (!__registry.Begin(typeof(Stage.SaveSlots))) return;
__registry.Node<Stage.SaveSlots>(
new(
"SuperMetroid.Core.Frontend.FileSelectGameSequence+Stage+SaveSlots"),
static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_SaveSlots(__writer),
__reader => new Stage.SaveSlots(__reader, default(StateGraphRestore)),
(__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_SaveSlots(__visitor));
}
}

    internal sealed partial class Options : Stage, IStateGraphNode
    {
      internal GameOptionsMenuState Screen { get; }

      public Options(GameOptionsMenuState screen)
      {
        Screen = Ensure.NotNull(screen);
      }

      internal override string Name => Screen.Phase.ToString();
      /// <summary>
      /// The options stage never reports a display frame being waited out.
      /// </summary>
      internal override bool IsWaitingOutDisplayFrame => false;

      internal override void Run(
        FileSelectGameSequence fileSelect, ControllerButton controllerInput)
      {
        fileSelect.RunOptions(Screen, controllerInput);
      }

private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_Options(IStateGraphWriter __writer) {
__writer.Fields(1);
__writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_Options_0);
__writer.Write(Screen);
__StateWriteOwn_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_Options(__writer);
__StateWriteOwnAll_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage(__writer);
}
private void __StateWriteOwn_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_Options(IStateGraphWriter __writer) {
__writer.Fields(1);
__writer.Field(__StateField_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_Options_0);
__writer.Write(Screen);
}
private void __StateVisitOwn_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_Options(IStateGraphVisitor __visitor) {
__visitor.Child(__StateField_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_Options_0, Screen);
}
private void __StateVisit_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_Options(IStateGraphVisitor __visitor) {
__StateVisit_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage(__visitor);
__StateVisitOwn_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_Options(__visitor);
}

void IStateGraphNode.Describe(IStateGraphRegistry __registry) {
__StateRegister(__registry);
}

private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_Options_0 = new StateGraphField("SuperMetroid.Core.Frontend.FileSelectGameSequence+Stage+Options", "Screen");
private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_Options_0 = new StateGraphField("SuperMetroid.Core.Frontend.FileSelectGameSequence+Stage+Options", "(screen)");
new internal static void __StateRegister(IStateGraphRegistry __registry) {
if (!__registry.Begin(typeof(Stage.Options))) return;
__registry.Node<Stage.Options>(
new(
"SuperMetroid.Core.Frontend.FileSelectGameSequence+Stage+Options"),
static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_Options(__writer),
__reader => new Stage.Options(__reader, default(StateGraphRestore)),
(__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_Options(__visitor));
}
}

    internal sealed partial class PreparingMap : Stage, IStateGraphNode
    {
      /// <summary>
      /// A single shared instance, since this stage holds no state of its own.
      /// </summary>
      internal static PreparingMap Instance { get; } = new();

      private PreparingMap()
      {
      }

      internal override string Name => "Preparing saved-game map";
      internal override bool IsWaitingOutDisplayFrame => false;

      internal override void Run(
        FileSelectGameSequence fileSelect, ControllerButton controllerInput)
      {
        fileSelect.PrepareAreaMap(controllerInput);
      }

/// <summary>
/// No constructor arguments are written, because PreparingMap is only ever created without any. It
/// writes the base restore order followed by zero own fields.
/// </summary>
private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_PreparingMap(IStateGraphWriter __writer) {
__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage(__writer);
__StateWriteOwn_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_PreparingMap(__writer);
}
private void __StateWriteOwn_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_PreparingMap(IStateGraphWriter __writer) {
__writer.Fields(0);
}
private void __StateVisitOwn_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_PreparingMap(IStateGraphVisitor __visitor) {
}
private void __StateVisit_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_PreparingMap(IStateGraphVisitor __visitor) {
__StateVisit_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage(__visitor);
__StateVisitOwn_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_PreparingMap(__visitor);
}

/// <summary>
/// Announces the object to the reader through Created before reading any fields, then reads zero
/// fields. It is private, so only the registration's reader lambda uses it.
/// </summary>
[SetsRequiredMembers]
private PreparingMap(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore) {
__reader.Created(this);
__reader.Fields(0);
}

void IStateGraphNode.Describe(IStateGraphRegistry __registry) {
__StateRegister(__registry);
}

new internal static void __StateRegister(IStateGraphRegistry __registry) {
if (!__registry.Begin(typeof(Stage.PreparingMap))) return;
__registry.Node<Stage.PreparingMap>(
new(
"SuperMetroid.Core.Frontend.FileSelectGameSequence+Stage+PreparingMap"),
static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_PreparingMap(__writer),
__reader => new Stage.PreparingMap(__reader, default(StateGraphRestore)),
(__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_PreparingMap(__visitor));
// Also lists Instance as a named catalog member, so the graph knows the shared instance by name.
__registry.Catalog(
  typeof(Stage.PreparingMap),
  new StateGraphName(
"SuperMetroid.Core.Frontend.FileSelectGameSequence+Stage+PreparingMap"),
new StateGraphCatalogMember(
"Instance",
static () => Instance));
}
/// <summary>
/// Runs Mark when the type's static fields are initialized, so the type is marked for the catalog.
/// </summary>
private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(Stage.PreparingMap));
}

    internal sealed partial class Map : Stage, IStateGraphNode
    {
      internal FileSelectMapMenuState Screen { get; }

      public Map(FileSelectMapMenuState screen)
      {
        Screen = Ensure.NotNull(screen);
      }

      /// <summary>
      /// While the map is entering the area, this fixed text replaces the phase name.
      /// </summary>
      internal override string Name =>
        Screen.IsEnteringArea ? "Entering the area map" : Screen.Phase.ToString();
      /// <summary>
      /// True only while the map's outcome is Load. RunAreaMap acts on that outcome on the next
      /// Step.
      /// </summary>
      internal override bool IsWaitingOutDisplayFrame =>
        Screen.Outcome == FileSelectMapOutcome.Load;

      internal override void Run(
        FileSelectGameSequence fileSelect, ControllerButton controllerInput)
      {
        fileSelect.RunAreaMap(Screen, controllerInput);
      }

private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_Map(IStateGraphWriter __writer) {
__writer.Fields(1);
__writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_Map_0);
__writer.Write(Screen);
__StateWriteOwn_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_Map(__writer);
__StateWriteOwnAll_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage(__writer);
}
private void __StateWriteOwn_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_Map(IStateGraphWriter __writer) {
__writer.Fields(1);
__writer.Field(__StateField_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_Map_0);
__writer.Write(Screen);
}
private void __StateVisitOwn_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_Map(IStateGraphVisitor __visitor) {
__visitor.Child(__StateField_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_Map_0, Screen);
}
private void __StateVisit_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_Map(IStateGraphVisitor __visitor) {
__StateVisit_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage(__visitor);
__StateVisitOwn_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_Map(__visitor);
}

void IStateGraphNode.Describe(IStateGraphRegistry __registry) {
__StateRegister(__registry);
}

private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_Map_0 = new StateGraphField("SuperMetroid.Core.Frontend.FileSelectGameSequence+Stage+Map", "Screen");
private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_Map_0 = new StateGraphField("SuperMetroid.Core.Frontend.FileSelectGameSequence+Stage+Map", "(screen)");
new internal static void __StateRegister(IStateGraphRegistry __registry) {
if (!__registry.Begin(typeof(Stage.Map))) return;
__registry.Node<Stage.Map>(
new(
"SuperMetroid.Core.Frontend.FileSelectGameSequence+Stage+Map"),
static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_Map(__writer),
__reader => new Stage.Map(__reader, default(StateGraphRestore)),
(__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage_Map(__visitor));
}
}

/// <summary>
/// The base Stage has no fields, so its restore order is just its own empty field list.
/// </summary>
protected void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage(IStateGraphWriter __writer) {
__StateWriteOwn_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage(__writer);
}
protected void __StateWriteOwn_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage(IStateGraphWriter __writer) {
__writer.Fields(0);
}
protected void __StateWriteOwnAll_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage(IStateGraphWriter __writer) {
__writer.Fields(0);
}
protected void __StateVisitOwn_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage(IStateGraphVisitor __visitor) {
}
protected void __StateVisit_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage(IStateGraphVisitor __visitor) {
__StateVisitOwn_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage(__visitor);
}
protected void __StateRestoreOwn_SuperMetroid_Core_Frontend_FileSelectGameSequence_Stage(IStateGraphReader __reader) {
__reader.Fields(0);
}

/// <summary>
/// Base restore constructor: announces the object and reads zero fields. The registrations above go
/// through it from their reader constructors.
/// </summary>
[SetsRequiredMembers]
protected Stage(IStateGraphReader __reader, StateGraphRestore __restore) {
__reader.Created(this);
__reader.Fields(0);
}

void IStateGraphNode.Describe(IStateGraphRegistry __registry) {
__StateRegister(__registry);
}

/// <summary>
/// Names the abstract base once, then registers all four concrete stages, so registering Stage
/// covers every stage kind that Current can hold.
/// </summary>
internal static void __StateRegister(IStateGraphRegistry __registry) {
if (!__registry.Begin(typeof(FileSelectGameSequence.Stage))) return;
__registry.Name(typeof(FileSelectGameSequence.Stage), new StateGraphName("SuperMetroid.Core.Frontend.FileSelectGameSequence+Stage"));
Stage.SaveSlots.__StateRegister(__registry);
Stage.Options.__StateRegister(__registry);
Stage.PreparingMap.__StateRegister(__registry);
Stage.Map.__StateRegister(__registry);
}
}

/// <summary>
/// Current and session are own fields. The two argument fields below name the constructor
/// parameters for the restore order.
/// </summary>
private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_FileSelectGameSequence_0 = new StateGraphField("SuperMetroid.Core.Frontend.FileSelectGameSequence", "Current");
private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_FileSelectGameSequence_1 = new StateGraphField("SuperMetroid.Core.Frontend.FileSelectGameSequence", "session");
private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_FileSelectGameSequence_0 = new StateGraphField("SuperMetroid.Core.Frontend.FileSelectGameSequence", "(session)");
private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_FileSelectGameSequence_1 = new StateGraphField("SuperMetroid.Core.Frontend.FileSelectGameSequence", "(stage)");
/// <summary>
/// Writes session and Current as the two constructor arguments, then Current again as an own field.
/// The session is not written as an own field, though the visitor below still visits it.
/// </summary>
private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_FileSelectGameSequence(IStateGraphWriter __writer) {
__writer.Fields(2);
__writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_FileSelectGameSequence_0);
__writer.Write(session);
__writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_FileSelectGameSequence_1);
__writer.Write(Current);
__StateWriteOwn_SuperMetroid_Core_Frontend_FileSelectGameSequence(__writer);
}
private void __StateWriteOwn_SuperMetroid_Core_Frontend_FileSelectGameSequence(IStateGraphWriter __writer) {
__writer.Fields(1);
__writer.Field(__StateField_SuperMetroid_Core_Frontend_FileSelectGameSequence_0);
__writer.Write(Current);
}
/// <summary>
/// Visits both Current and session as children of the sequence.
/// </summary>
private void __StateVisitOwn_SuperMetroid_Core_Frontend_FileSelectGameSequence(IStateGraphVisitor __visitor) {
__visitor.Child(__StateField_SuperMetroid_Core_Frontend_FileSelectGameSequence_0, Current);
__visitor.Child(__StateField_SuperMetroid_Core_Frontend_FileSelectGameSequence_1, session);
}
private void __StateVisit_SuperMetroid_Core_Frontend_FileSelectGameSequence(IStateGraphVisitor __visitor) {
__StateVisitOwn_SuperMetroid_Core_Frontend_FileSelectGameSequence(__visitor);
}

void IStateGraphNode.Describe(IStateGraphRegistry __registry) {
__StateRegister(__registry);
}

/// <summary>
/// Registering the sequence also registers Stage and, through it, all four stage types.
/// </summary>
internal static void __StateRegister(IStateGraphRegistry __registry) {
if (!__registry.Begin(typeof(FileSelectGameSequence))) return;
__registry.Node<FileSelectGameSequence>(
new(
"SuperMetroid.Core.Frontend.FileSelectGameSequence"),
static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_FileSelectGameSequence(__writer),
__reader => new FileSelectGameSequence(__reader, default(StateGraphRestore)),
(__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Frontend_FileSelectGameSequence(__visitor));
FileSelectGameSequence.Stage.__StateRegister(__registry);
}
}
