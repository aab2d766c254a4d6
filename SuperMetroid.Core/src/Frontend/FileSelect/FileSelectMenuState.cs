/*
 * Runs the save-file select menu as a per-update state machine and draws it. `Step` latches
 * controller input, advances the cursor missile outside the entry phases, then dispatches on
 * `Phase`. The phases run from the entry sequence (darken, hold black, fade in) to the main menu,
 * which either turns the chosen slot's helmet before fading out to a new-game outcome, fades to
 * the title, or fades through to the copy and clear pages. Those pages write to `SaveSlotStore`
 * and mirror every change in the `saveSlots` cache, from which `ShownPage` is rebuilt.
 * `ComposeScene` reads the same state to fill sprites and capture a layered scene; `spriteSheets`
 * must be bound before it runs.
 */
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Frontend.Artwork;
using SuperMetroid.Core.Frontend.FileSelect.Artwork;
using SuperMetroid.Core.Frontend.Menus;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Saves;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.FileSelect;

public sealed partial class FileSelectMenuState : IMenuFrontendScreen, IComposedFrontendScene<LayeredScene>
{
	/// <summary>
	/// Start and A are tested as one mask, so pressing either one confirms.
	/// </summary>
	private const ControllerButton ConfirmButtons = ControllerButton.Start | ControllerButton.A;
	/// <summary>
	/// Set by `BindSpriteSheets` from the constructor, which is why the drawing code dereferences
	/// it with `!`.
	/// </summary>
	private InstalledSpriteSheets? spriteSheets;

	private readonly AudioQueues audio;
	private readonly SaveSlotStore saves;
	internal readonly MenuScreen screen;
	private InstalledScreenContent screenContent;
	private readonly MenuMissileAnimation missile;
	private readonly FileSelectHelmetAnimation selectedHelmet;
	private readonly ControllerInputState controller = new();
	/// <summary>
	/// Per-slot save read from the store, with null meaning the slot is empty. Copy and clear
	/// update it right after writing the store, so `HasAnySave`, slot navigation and the shown page
	/// never reread the store.
	/// </summary>
	private readonly Dictionary<SaveSlot, SuperMetroidSaveSlot?> saveSlots = new();
	/// <summary>
	/// Starts fully black, so the entry sequence begins from a dark screen.
	/// </summary>
	private readonly ScreenFade screenFade = new(DisplayBrightness.Black);
	private readonly UpdateCountdown blackHold = UpdateCountdown.Lasting(1);
	private SelectedFileSelectPage selectedPage = SelectedFileSelectPage.MainEmpty;

	/// <summary>
	/// Placeholder showing every slot empty; the constructor replaces it through `ShowMainPage`
	/// once the cache is filled.
	/// </summary>
	internal ShownFileSelectPage ShownPage { get; set; } = new(
		SelectedFileSelectPage.MainEmpty,
		SaveSlots.All.ToImmutableDictionary(slot => slot, _ => (ShownFileSelectSave?)null));

	/// <summary>
	/// The constructor overwrites this with `EnterBlankScreen` as its last step.
	/// </summary>
	public FileSelectPhase Phase { get; private set; } = new FileSelectPhase.FadeIn();
	/// <summary>
	/// Phase entered once `FadeInFromDataManagement` finishes brightening; it is assigned in each
	/// path that switches to that fade-in.
	/// </summary>
	FileSelectPhase phaseAfterFadeIn = new FileSelectPhase.FadeIn();
	private FileSelectItem submenuSelection;
	private SaveSlot operationSourceSlot;
	private FileCopyDestinationRow copyDestination = FileCopyDestinationRow.FirstFrom(SaveSlot.A);
	private static IdentityTable<FileSelectPage, FileSelectBorder>? borders;

	/// <summary>
	/// Built lazily once and shared by all instances. It maps each page kind to its border, and
	/// `IsMainPagePhase` compares that border with `Main`, so it also decides whether helmets and
	/// the main cursor are drawn.
	/// </summary>
	private static IdentityTable<FileSelectPage, FileSelectBorder> Borders => borders ??= new(
		new Dictionary<FileSelectPage, FileSelectBorder>
		{
			[FileSelectPage.MainWithData] = FileSelectBorder.Main,
			[FileSelectPage.MainEmpty] = FileSelectBorder.Main,
			[FileSelectPage.CopySource] = FileSelectBorder.Copy,
			[FileSelectPage.CopyDestination] = FileSelectBorder.Copy,
			[FileSelectPage.CopyConfirm] = FileSelectBorder.Copy,
			[FileSelectPage.CopyCompleted] = FileSelectBorder.Copy,
			[FileSelectPage.ClearSelection] = FileSelectBorder.Clear,
			[FileSelectPage.ClearConfirm] = FileSelectBorder.Clear,
			[FileSelectPage.ClearCompleted] = FileSelectBorder.Clear,
		});

	public FileSelectMenuState(SaveSlotStore saves, AudioQueues audio, InstalledScreenContent screenContent, InstalledSpriteSheets spriteSheets)
	{
		this.audio = audio.NotNull();
		this.screenContent = screenContent.NotNull();
		// Both animations take their frame durations from the content; `BindScreenContent` rebinds
		// them from a new catalog the same way.
		missile = new MenuMissileAnimation(screenContent.FileSelect.CursorFrameDuration);
		selectedHelmet = new FileSelectHelmetAnimation(screenContent.FileSelect.HelmetFrameDuration);
		screen = new MenuScreen(screenContent.Backdrops.Menus, spriteSheets.NotNull());
		// Runs after `screen` exists because it also binds the screen's pictures.
		BindSpriteSheets(spriteSheets);
		this.saves = saves.NotNull();
		// Fills the cache for every slot before anything reads it.
		foreach (var slot in SaveSlots.All)
		{
			saveSlots[slot] = saves.ReadSlot(slot);
		}
		// The cursor starts on the row of the slot the store reports as selected.
		SelectedItem = FileSelectItemRows.ForSaveSlot(saves.ReadSelectedSlot());
		// Must follow the cache fill, since `HasAnySave` picks `MainWithData` over `MainEmpty`.
		ShowMainPage();
		Phase = new FileSelectPhase.EnterBlankScreen();
	}

/// <summary>
/// Lets the compiler treat `spriteSheets` as non-null after this call, which the constructor relies
/// on.
/// </summary>
[MemberNotNull(nameof(spriteSheets))]
	public void BindSpriteSheets(InstalledSpriteSheets sheets)
	{
		spriteSheets = sheets.NotNull();
		screen.BindScreenPictures(sheets);
	}

	internal FileSelectItem SelectedItem { get; set; }
	internal FileCopyArrowRotationStep CopyArrowRotation { get; set; } = FileCopyArrowRotationStep.Unrotated;
	internal FileSelectHelmetFrame HelmetAnimationFrame => selectedHelmet.Frame;
	public FileSelectMenuOutcome? Outcome { get; private set; }
	public SaveSlot SelectedSaveSlot { get; private set; }

	/// <summary>
	/// False for any row that is not a save slot, and for a slot row whose cached save is null.
	/// </summary>
	public bool SelectedSlotContainsSave =>
		FileSelectItemRows.TryGetSaveSlot(SelectedItem, out var slot) && saveSlots[slot] is not null;

	/// <summary>
	/// True for the two phases that only advance to the next phase after one update.
	/// </summary>
	internal bool IsWaitingOutDisplayFrame => Phase is
		FileSelectPhase.EnterBlankScreenAfterFrameWait or
		FileSelectPhase.InitializeMainAfterFrameWait;

	/// <summary>
	/// Each call is one update. `NewlyPressed` gives only the buttons newly down since the last
	/// latch, so held buttons do not repeat. The result is `None` except on the update where a copy
	/// or clear is committed.
	/// </summary>
	public FileSelectSaveChange Step(ControllerButton controllerInput)
	{
		controller.Latch(controllerInput);
		var pressed = controller.NewlyPressed;
		var saveChange = FileSelectSaveChange.None;

		// Local function so the phase switch can assign the captured `saveChange`.
		void StepPhase()
		{
			switch (Phase)
			{
				case FileSelectPhase.EnterBlankScreen:
					// Stays in this phase until `Darken` reports the fade is done.
					if (screenFade.Darken()) Phase = new FileSelectPhase.EnterBlankScreenAfterFrameWait();
					break;
				case FileSelectPhase.EnterBlankScreenAfterFrameWait:
					Phase = new FileSelectPhase.BlackHold();
					break;
				case FileSelectPhase.BlackHold:
					if (blackHold.StepEnds()) Phase = new FileSelectPhase.InitializeMain();
					break;
				case FileSelectPhase.InitializeMain:
					// Applied once, just before `FadeIn` starts brightening.
					screenFade.StepEvery(2);
					Phase = new FileSelectPhase.InitializeMainAfterFrameWait();
					break;
				case FileSelectPhase.InitializeMainAfterFrameWait:
					Phase = new FileSelectPhase.FadeIn();
					break;
				case FileSelectPhase.FadeIn:
					if (screenFade.Brighten()) Phase = new FileSelectPhase.Main();
					break;
				case FileSelectPhase.Main:
					StepMainMenu(pressed);
					break;
				case FileSelectPhase.FadeOutToCopy:
				case FileSelectPhase.FadeOutToClear:
				case FileSelectPhase.FadeOutToMain:
				case FileSelectPhase.FadeInFromDataManagement:
					StepDataManagementFade();
					break;
				case FileSelectPhase.DataManagement managing:
					saveChange = StepDataManagement(managing, pressed);
					break;
				case FileSelectPhase.TurnSelectedHelmet:
					selectedHelmet.Step();
					// Confirm cuts the helmet turn short; otherwise the phase waits for the
					// animation to finish.
					if ((pressed & ConfirmButtons) != 0 || selectedHelmet.HasFinished)
					{
						Phase = new FileSelectPhase.FadeOutToOptions();
					}
					break;
				case FileSelectPhase.FadeOutToOptions:
					// The new-game outcome is reported only once the screen is fully dark.
					if (screenFade.Darken()) Outcome = FileSelectMenuOutcome.NewGame;
					break;
				// Covers `FadeOutToTitle` and any other unlisted phase: darken, then report the
				// title outcome.
				default:
					if (screenFade.Darken()) Outcome = FileSelectMenuOutcome.Title;
					break;
			}
		}

		// The cursor animation is frozen during the entry phases. It is checked before
		// `StepPhase`, so the update that leaves the entry phases does not advance it yet.
		if (!IsEntryPhase)
		{
			missile.Step();
		}
		StepPhase();
		return saveChange;
	}

	/// <summary>
	/// Sprites are prepared first because the capture reads them from `screen`.
	/// </summary>
	public LayeredScene ComposeScene()
	{
		PrepareRenderSprites();
		var presentation = screenContent.FileSelect;
		return MenuSceneComposer.Capture(
			screen,
			screen.PagePictures(["FileSelect.Background"]),
			screen.PlacedPictures(ShownPage.Pictures(presentation)),
			pageVerticalScroll: 0,
			brightness: screenFade.Level);
	}

	private void PrepareRenderSprites()
	{
		var sprites = screen.Sprites;
		sprites.BeginFrame();

		var isMainPagePhase = IsMainPagePhase;
		var presentation = screenContent.FileSelect;
		// The border follows `selectedPage`, not `Phase`.
		presentation.DrawBorder(sprites, spriteSheets!.Get(SpriteSheetId.FileSelect), ShownBorder);
		if (ShouldDrawSelectionMissile)
		{
			FileSelectPresentation.DrawCursor(sprites, spriteSheets!.Get(SpriteSheetId.FileSelect), missile.Frame, GetSelectionMissilePosition(presentation));
		}
		// Helmets are drawn only on main-border pages; other pages iterate an empty array.
		foreach (var slot in isMainPagePhase ? SaveSlots.All : Array.Empty<SaveSlot>())
		{
			// Only the selected slot's helmet animates, and only while it turns or fades out;
			// every other helmet is drawn turned away.
			var helmetFrame = FileSelectItemRows.ForSaveSlot(slot) == SelectedItem && Phase is FileSelectPhase.TurnSelectedHelmet or FileSelectPhase.FadeOutToOptions
				? HelmetAnimationFrame
				: FileSelectHelmetFrame.TurnedAway;
			presentation.DrawHelmet(sprites, spriteSheets!.Get(SpriteSheetId.FileSelect), helmetFrame, slot);
		}

		// The copy arrow is drawn only while confirming a copy. Its shape and y come from the
		// route, x is fixed at 0x14, and its shade cycles with `CopyArrowRotation`.
		if (Phase is FileSelectPhase.DataManagement.CopyConfirm copyConfirm)
		{
			var (shape, yOffset) = FileCopyRoutes.ArrowOf(copyConfirm.Route);
			sprites.AddImage(
				spriteSheets!.Get(SpriteSheetId.FileSelect).Frame(FileCopyArrowDefinitions.FrameName(shape)),
				new Offset16<ScreenPixels>(x: 0x14, yOffset),
				PictureShading.Shaded(FileCopyArrowShades.Rotation(CopyArrowRotation)));
		}
		sprites.FinishFrame();
	}

	private void ShowMainPage() =>
		ShowPage(HasAnySave ? SelectedFileSelectPage.MainWithData : SelectedFileSelectPage.MainEmpty);

	private void ShowPage(SelectedFileSelectPage page)
	{
		selectedPage = page;
		RefreshShownPage();
	}

	/// <summary>
	/// Rebuilt from `selectedPage` and the cache each time either changes; slots with a null save
	/// map to null.
	/// </summary>
	private void RefreshShownPage() =>
		ShownPage = new ShownFileSelectPage(
			selectedPage,
			SaveSlots.All.ToImmutableDictionary(
				slot => slot,
				slot => saveSlots[slot] is { } saveSlot ? ShownFileSelectSave.Of(saveSlot) : null));

	private bool HasAnySave => saveSlots.Values.Any(slot => slot is not null);

	private FileSelectBorder ShownBorder => Borders[selectedPage.Page];
	private bool IsMainPagePhase => ShownBorder == FileSelectBorder.Main;
	private bool IsEntryPhase => Phase is FileSelectPhase.EnterBlankScreen or FileSelectPhase.EnterBlankScreenAfterFrameWait or FileSelectPhase.BlackHold or FileSelectPhase.InitializeMain or FileSelectPhase.InitializeMainAfterFrameWait;
	/// <summary>
	/// The cursor is hidden during entry and on the copy-completed and clear-completed pages.
	/// </summary>
	private bool ShouldDrawSelectionMissile => !IsEntryPhase && Phase is not FileSelectPhase.DataManagement.CopyCompleted and not FileSelectPhase.DataManagement.ClearCompleted;

	private void StepMainMenu(ControllerButton pressed)
	{
		// Up takes precedence if Up and Down are both newly pressed.
		if ((pressed & ControllerButton.Up) != 0)
		{
			MoveMainSelection(VerticalDirection.Up);
			QueueCursorSound();
		}
		else if ((pressed & ControllerButton.Down) != 0)
		{
			MoveMainSelection(VerticalDirection.Down);
			QueueCursorSound();
		}

		// B is checked before confirm, so B pressed together with Start still leaves for the
		// title. Two cursor sounds are queued for it.
		if ((pressed & ControllerButton.B) != 0)
		{
			QueueCursorSound();
			QueueCursorSound();
			Phase = new FileSelectPhase.FadeOutToTitle();
		}
		else if ((pressed & ConfirmButtons) != 0)
		{
			// Any slot row starts the game, whether or not the slot holds a save.
			if (FileSelectItemRows.TryGetSaveSlot(SelectedItem, out var saveSlot))
			{
				SelectedSaveSlot = saveSlot;
				audio.QueueSound(SamusSound.FileSelected, SoundRequestPriority.Normal);
				selectedHelmet.Restart();
				Phase = new FileSelectPhase.TurnSelectedHelmet();
			}
			else if (SelectedItem is FileSelectItem.Copy or FileSelectItem.Clear)
			{
				QueueCursorSound();
				Phase = SelectedItem == FileSelectItem.Copy
					? new FileSelectPhase.FadeOutToCopy()
					: new FileSelectPhase.FadeOutToClear();
			}
			else
			{
				QueueCursorSound();
				Phase = new FileSelectPhase.FadeOutToTitle();
			}
		}
	}

	private void MoveMainSelection(VerticalDirection direction) =>
		SelectedItem = FileSelectMainNavigation.Move(SelectedItem, HasAnySave, direction);

	/// <summary>
	/// A fade-out phase darkens until done, then swaps the page while the screen is black and moves
	/// to `FadeInFromDataManagement`. That phase brightens and then enters `phaseAfterFadeIn`.
	/// </summary>
	private void StepDataManagementFade()
	{
		if (Phase is FileSelectPhase.FadeOutToCopy or FileSelectPhase.FadeOutToClear or FileSelectPhase.FadeOutToMain)
		{
			if (!screenFade.Darken()) return;
			if (Phase is FileSelectPhase.FadeOutToMain)
			{
				// `ShowMainPage` rechecks `HasAnySave`, so the main page reflects copies and
				// clears made meanwhile.
				ShowMainPage();
				phaseAfterFadeIn = new FileSelectPhase.Main();
			}
			else
			{
				InitializeDataManagementScreen(Phase is FileSelectPhase.FadeOutToCopy ? FileSelectDataMode.Copy : FileSelectDataMode.Clear);
			}
			Phase = new FileSelectPhase.FadeInFromDataManagement();
		}
		else if (screenFade.Brighten())
		{
			Phase = phaseAfterFadeIn;
		}
	}

	/// <summary>
	/// Resets submenu state on every entry. The cursor goes to the first slot with a save, or
	/// `Exit` when all are empty; the source defaults to A and the confirmation to Yes.
	/// </summary>
	private void InitializeDataManagementScreen(FileSelectDataMode mode)
	{
		submenuSelection = FirstDataManagementSelection();
		operationSourceSlot = SaveSlot.A;
		confirmationSelection = YesNoChoice.Yes;
		if (mode == FileSelectDataMode.Copy)
		{
			ShowPage(SelectedFileSelectPage.CopySource);
			phaseAfterFadeIn = new FileSelectPhase.DataManagement.CopySelectSource();
		}
		else
		{
			ShowPage(SelectedFileSelectPage.ClearSelection);
			phaseAfterFadeIn = new FileSelectPhase.DataManagement.ClearSelectSlot();
		}
	}

	/// <summary>
	/// Only the two confirmation phases can return a change other than `None`.
	/// </summary>
	private FileSelectSaveChange StepDataManagement(FileSelectPhase.DataManagement managing, ControllerButton pressed)
	{
		switch (managing)
		{
			case FileSelectPhase.DataManagement.CopySelectSource:
				StepSlotSelection(pressed, FileSelectDataMode.Copy);
				return FileSelectSaveChange.None;
			case FileSelectPhase.DataManagement.CopySelectDestination:
				StepCopyDestination(pressed);
				return FileSelectSaveChange.None;
			case FileSelectPhase.DataManagement.CopyConfirm confirmation:
				StepCopyArrowGlow();
				return StepCopyConfirmation(pressed, confirmation.Route);
			case FileSelectPhase.DataManagement.ClearSelectSlot:
				StepSlotSelection(pressed, FileSelectDataMode.Clear);
				return FileSelectSaveChange.None;
			case FileSelectPhase.DataManagement.ClearConfirm:
				return StepClearConfirmation(pressed);
			// The completed pages: any newly pressed button returns to the main menu with the
			// cursor back on the store's selected slot.
			default:
				if (pressed is not 0)
				{
					QueueCursorSound();
					SelectedItem = FileSelectItemRows.ForSaveSlot(saves.ReadSelectedSlot());
					Phase = new FileSelectPhase.FadeOutToMain();
				}
				return FileSelectSaveChange.None;
		}
	}

	private void StepSlotSelection(ControllerButton pressed, FileSelectDataMode mode)
	{
		// Navigation is passed only the slots that hold a save. `MoveSubmenuSelection` plays the
		// cursor sound only when the row actually changes.
		MoveSubmenuSelection(FileSelectDataNavigation.MoveSourceOrClear(
			submenuSelection,
			SaveSlots.All.Where(slot => saveSlots[slot] is not null).ToHashSet(),
			pressed));
		var confirmed = (pressed & ConfirmButtons) != 0;
		var isSlot = FileSelectItemRows.TryGetSaveSlot(submenuSelection, out var selectedSourceSlot);
		// B, or confirming a row that is not a slot, leaves the submenu.
		if ((pressed & ControllerButton.B) != 0 || (confirmed && !isSlot))
		{
			QueueCursorSound();
			Phase = new FileSelectPhase.FadeOutToMain();
		}
		else if (confirmed)
		{
			QueueCursorSound();
			operationSourceSlot = selectedSourceSlot;
			if (mode == FileSelectDataMode.Copy)
			{
				// The destination row starts from `FirstFrom` of the chosen source, and the
				// submenu cursor follows it.
				copyDestination = FileCopyDestinationRow.FirstFrom(operationSourceSlot);
				submenuSelection = copyDestination.Item;
				ShowPage(SelectedFileSelectPage.CopyDestination(operationSourceSlot));
				Phase = new FileSelectPhase.DataManagement.CopySelectDestination();
			}
			else
			{
				confirmationSelection = YesNoChoice.Yes;
				ShowPage(SelectedFileSelectPage.ClearConfirm(operationSourceSlot));
				Phase = new FileSelectPhase.DataManagement.ClearConfirm();
			}
		}
	}

	private void StepCopyDestination(ControllerButton pressed)
	{
		// Movement is applied before the B and confirm checks, so a press that moves and confirms
		// acts on the new row.
		copyDestination = FileSelectDataNavigation.MoveCopyDestination(copyDestination, pressed);
		MoveSubmenuSelection(copyDestination.Item);
		if ((pressed & ControllerButton.B) != 0)
		{
			QueueCursorSound();
			// Backing out returns to source selection with the cursor on the source slot.
			submenuSelection = FileSelectItemRows.ForSaveSlot(operationSourceSlot);
			ShowPage(SelectedFileSelectPage.CopySource);
			Phase = new FileSelectPhase.DataManagement.CopySelectSource();
		}
		else if ((pressed & ConfirmButtons) != 0)
		{
			QueueCursorSound();
			// Confirming a row that is not a destination fades back to the main menu without
			// copying.
			if (copyDestination is not FileCopyDestinationRow.Destination accepted)
			{
				Phase = new FileSelectPhase.FadeOutToMain();
			}
			else
			{
				confirmationSelection = YesNoChoice.Yes;
				// The glow countdown starts at 8 here; `StepCopyArrowGlow` restarts it at 4 each
				// time it ends.
				copyArrowGlow.Restart(8);
				ShowPage(SelectedFileSelectPage.CopyConfirm(accepted.Route));
				Phase = new FileSelectPhase.DataManagement.CopyConfirm(accepted.Route);
			}
		}
	}

	private readonly UpdateCountdown copyArrowGlow = UpdateCountdown.Ended();

	/// <summary>
	/// Each time the countdown ends, the arrow advances one rotation step, which
	/// `PrepareRenderSprites` turns into the arrow's shading.
	/// </summary>
	private void StepCopyArrowGlow()
	{
		if (!copyArrowGlow.StepEnds()) return;
		copyArrowGlow.Restart(4);
		CopyArrowRotation = CopyArrowRotation.Next;
	}

	private FileSelectSaveChange StepCopyConfirmation(ControllerButton pressed, FileCopyRoute route)
	{
		var answer = StepConfirmation(pressed);
		if (answer == FileSelectConfirmationAnswer.Declined)
		{
			// Declining returns to destination selection with the cursor on this route's
			// destination and the row restored from the route.
			submenuSelection = FileSelectItemRows.ForSaveSlot(FileCopyRoutes.DestinationOf(route));
			copyDestination = FileCopyDestinationRow.Choosing(route);
			ShowPage(SelectedFileSelectPage.CopyDestination(FileCopyRoutes.SourceOf(route)));
			Phase = new FileSelectPhase.DataManagement.CopySelectDestination();
			return FileSelectSaveChange.None;
		}
		if (answer == FileSelectConfirmationAnswer.Undecided) return FileSelectSaveChange.None;

		var destinationSlot = FileCopyRoutes.DestinationOf(route);
		// The store is written first and the destination is then reread into the cache, so the
		// shown page and `HasAnySave` reflect the copy.
		saves.CopySlot(FileCopyRoutes.SourceOf(route), destinationSlot);
		saveSlots[destinationSlot] = saves.ReadSavedSlot(destinationSlot);
		ShowPage(SelectedFileSelectPage.CopyCompleted(route));
		Phase = new FileSelectPhase.DataManagement.CopyCompleted();
		return FileSelectSaveChange.Copied;
	}

	private FileSelectSaveChange StepClearConfirmation(ControllerButton pressed)
	{
		var answer = StepConfirmation(pressed);
		if (answer == FileSelectConfirmationAnswer.Declined)
		{
			submenuSelection = FileSelectItemRows.ForSaveSlot(operationSourceSlot);
			ShowPage(SelectedFileSelectPage.ClearSelection);
			Phase = new FileSelectPhase.DataManagement.ClearSelectSlot();
			return FileSelectSaveChange.None;
		}
		if (answer == FileSelectConfirmationAnswer.Undecided) return FileSelectSaveChange.None;

		// The store and the cache are both cleared before the completed page is built from the
		// cache.
		saves.ClearSlot(operationSourceSlot);
		saveSlots[operationSourceSlot] = null;
		ShowPage(SelectedFileSelectPage.ClearCompleted(operationSourceSlot));
		Phase = new FileSelectPhase.DataManagement.ClearCompleted();
		return FileSelectSaveChange.Cleared;
	}

	/// <summary>
	/// Up/Down toggles Yes/No and is checked first, so a press that includes a direction with
	/// confirm only toggles. B declines. Confirm answers with the current choice, so confirming on
	/// No also counts as declined.
	/// </summary>
	private FileSelectConfirmationAnswer StepConfirmation(ControllerButton pressed)
	{
		if ((pressed & (ControllerButton.Up | ControllerButton.Down)) != 0)
		{
			confirmationSelection = confirmationSelection == YesNoChoice.Yes ? YesNoChoice.No : YesNoChoice.Yes;
			QueueCursorSound();
			return FileSelectConfirmationAnswer.Undecided;
		}
		if ((pressed & ControllerButton.B) != 0)
		{
			QueueCursorSound();
			return FileSelectConfirmationAnswer.Declined;
		}
		if ((pressed & ConfirmButtons) is 0) return FileSelectConfirmationAnswer.Undecided;
		audio.QueueSound(SamusSound.MenuConfirm, SoundRequestPriority.Normal);
		return confirmationSelection == YesNoChoice.Yes
			? FileSelectConfirmationAnswer.Accepted
			: FileSelectConfirmationAnswer.Declined;
	}

	private void MoveSubmenuSelection(FileSelectItem next)
	{
		if (next == submenuSelection) return;
		submenuSelection = next;
		QueueCursorSound();
	}

	/// <summary>
	/// Scans slots in `SaveSlots.All` order; returns `Exit` when none holds a save.
	/// </summary>
	private FileSelectItem FirstDataManagementSelection()
	{
		foreach (var slot in SaveSlots.All)
		{
			if (saveSlots[slot] is not null) return FileSelectItemRows.ForSaveSlot(slot);
		}
		return FileSelectItem.Exit;
	}

	/// <summary>
	/// On main pages the cursor marks `SelectedItem`, on confirmation pages the Yes/No choice, and
	/// elsewhere the submenu row.
	/// </summary>
	private Offset16<ScreenPixels> GetSelectionMissilePosition(FileSelectPresentation presentation) =>
		IsMainPagePhase
			? presentation.CursorPosition(FileSelectCursorPage.Main, SelectedItem)
			: Phase is FileSelectPhase.DataManagement.CopyConfirm or FileSelectPhase.DataManagement.ClearConfirm
				? presentation.CursorPosition(confirmationSelection)
				: presentation.CursorPosition(FileSelectCursorPage.DataManagement, submenuSelection);

	private void QueueCursorSound() => audio.QueueSound(SamusSound.MenuCursor, SoundRequestPriority.Normal);

	/// <summary>
	/// Swaps in a new content catalog: it rebinds animation durations and the backdrop, then
	/// rebuilds `ShownPage` from the current cache.
	/// </summary>
	public void BindScreenContent(InstalledScreenContent catalog)
	{
		screenContent = catalog.NotNull();
		missile.Rebind(catalog.FileSelect.CursorFrameDuration);
		selectedHelmet.Rebind(catalog.FileSelect.HelmetFrameDuration);
		screen.Backdrop = catalog.Backdrops.Menus;
		RefreshShownPage();
	}

	/// <summary>
	/// Toggled by `StepConfirmation` and reset to Yes whenever a confirmation page is entered; the
	/// cursor position reads it on those pages.
	/// </summary>
	private YesNoChoice confirmationSelection;
}
