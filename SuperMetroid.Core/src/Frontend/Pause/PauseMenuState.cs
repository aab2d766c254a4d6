using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Frontend.Artwork;
using SuperMetroid.Core.Frontend.FileSelect;
using SuperMetroid.Core.Frontend.Map;
using SuperMetroid.Core.Frontend.Menus;
using SuperMetroid.Core.Frontend.Pause.Artwork;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Frontend.Pause;

/// <summary>
/// The pause menu: the in-world ("area") map, the equipment screen, their fades and the page
/// transitions between them, and Samus's map scroll.
/// </summary>
internal sealed partial class PauseMenuState : IMenuFrontendScreen, IComposedFrontendScene<LayeredScene>
{
    /// <summary>
    /// Starts at full brightness, and each page transition restarts it.
    /// </summary>
    private readonly ScreenFade transitionFade = new(DisplayBrightness.Full);

    /// <summary>
    /// Starts on the reserve mode row; the constructor picks the actual opening row.
    /// </summary>
    internal PauseEquipmentControl SelectedControl { get; set; } = PauseEquipmentControls.ReserveMode;

    [MemberNotNull(nameof(spriteSheets))]
    public void BindSpriteSheets(InstalledSpriteSheets sheets)
    {
        spriteSheets = Ensure.NotNull(sheets);
        screen.BindScreenPictures(sheets);
    }

    private SpriteSheet MapSheet => spriteSheets.Get(SpriteSheetId.MapSprites);
    private SpriteSheet PauseSheet => spriteSheets.Get(SpriteSheetId.PauseSprites);

    /// <summary>The items page's present frame, read off live game state.</summary>
    internal ShownEquipmentPage EquipmentPage => ShownEquipmentPage.Of(
        new PauseInventory(
            samus.CollectedBeams, samus.EquippedBeams,
            samus.CollectedItems, samus.EquippedItems,
            samus.HyperBeamEnabled),
        reserve: samus.MaxReserveEnergy == 0
            ? (ShownReserveDisplay?)null
            : new ShownReserveDisplay(samus.ReserveTankMode, samus.ReserveEnergy),
        arrow: samus.MaxReserveEnergy == 0
            ? ShownReserveArrow.Empty
            : ReserveArrow != ReserveArrowState.Dim
                ? ShownReserveArrow.Full
                : ShownReserveArrow.Hidden);

    /// <inheritdoc />
    public PauseScreenMode ScreenMode { get; private set; }

    /// <summary>Which header button label is shown highlighted.</summary>
    internal PauseButtonHighlight ButtonHighlight { get; set; }

    /// <summary>Samus's map scroll: the plane position of the map page's window's top corner.</summary>
    internal Offset16<MapPixels> MapScrollPosition => ActiveMapScroll.Scroll;

    /// <summary>The scroll arrows' animation and the held-direction state.</summary>
    internal FileSelectMapAnimations MapArrows { get; }

    /// <summary>What the map page judges discovery by and what it draws.</summary>
    internal ShownAreaMap? ShownMap { get; set; }

    /// <summary>A map ⇄ equipment transition, stepped by <see cref="Step"/>.</summary>
    internal PausePageTransition? Transition { get; set; }

    /// <summary>How dark the screen is during a page transition.</summary>
    internal DisplayBrightness TransitionBrightness => transitionFade.Level;

    /// <summary>Samus's map scroll on the map page.</summary>
    private MapScroll ActiveMapScroll { get; }

    /// <summary>The map-position indicator: see <see cref="MapIndicatorPulse"/>.</summary>
    internal readonly MapIndicatorPulse mapIndicator = new();
    internal readonly MapHighlightAnimation mapHighlight;
    internal readonly Progression.AreaId area;
    private readonly Position16<MapTiles> roomMapPosition;
    private readonly MapRevealMode mapRevealMode;
    private readonly Audio.AudioQueues audio;
    private InstalledScreenContent screenContent;
    private readonly SharedGameState system;
    private readonly Samus.SamusState samus;
    internal readonly PauseScreen screen;

    /// <summary>The equipment page's item selector animation.</summary>
    internal readonly ShowingAnimationPlayer<PauseSelectorSegment, PauseSelectorLook, NoAnimationCue> itemSelector;
    private InstalledSpriteSheets spriteSheets;
    private ShortFrameCount pauseFrameCount;

    /// <summary>
    /// Built on first use by MoveEquipmentSelectorForPauseEquipmentCategory and then kept for the
    /// whole pause.
    /// </summary>
    private IdentityTable<PauseEquipmentCategory, Action<bool, bool, bool, bool,
        ImmutableArray<PauseUpgradeControl>,
        ImmutableArray<PauseUpgradeControl>,
        ImmutableArray<PauseUpgradeControl>>>? moveEquipmentSelectorTable;

    public PauseMenuState(PauseMenuEntry entry)
    {
        Ensure.NotNull(entry);
        screenContent = Ensure.NotNull(entry.ScreenContent);
        samus = Ensure.NotNull(entry.Samus);
        system = Ensure.NotNull(entry.System);
        audio = Ensure.NotNull(entry.Audio);
        MapArrows = new FileSelectMapAnimations(screenContent.Maps.Arrows, screenContent.Maps.HighlightCycle);
        mapHighlight = new MapHighlightAnimation(screenContent.Maps.HighlightCycle);
        var selector = screenContent.PauseSelectors;
        itemSelector = ShowingAnimationPlayer<PauseSelectorSegment, PauseSelectorLook, NoAnimationCue>.StartShowing(
            selector.Segments, selector.Cycling, selector.InitialDurationTicks);
        area = entry.Area;
        roomMapPosition = entry.RoomMapPosition;
        mapRevealMode = entry.MapRevealMode;
        // The screen must exist before BindSpriteSheets, which passes the sheets on to it.
        screen = new PauseScreen(entry.ScreenContent, entry.SpriteSheets);
        BindSpriteSheets(entry.SpriteSheets);
        screen.ShowHud(entry.GameplayHud);
        SetPauseButtonLabelMode(PauseButtonHighlight.MapPage);
        LoadMapPage();
        // The cursor is chosen now even though the pause opens on the map page, and chosen again
        // on each entry to the equipment page.
        SelectFirstCollectedEquipment();
        // MapScrolling reads the area, reveal mode, room map position and Samus's position, all
        // set above. The scroll is built once per pause.
        ActiveMapScroll = MapScrolling();
    }

    /// <summary>
    /// One pause-menu step: the page's own state, the fades, the transitions — returns whether the
    /// pause was ended (the player pressed Start), which is the one way out of this screen left.
    /// </summary>
    public bool Step(
        ControllerButton delayedHeldInput,
        ControllerButton newlyPressedInput,
        ControllerButton heldInput,
        ShortFrameCount frameCount,
        SamusBombProjectileSystem bombs)
    {
        Ensure.NotNull(bombs);
        AdvanceAnimations(frameCount, PauseAnimationPhase.Stable);
        // AdvanceAnimations has already stepped the arrows as if nothing could scroll. Only on the
        // settled map page are they stepped again with the real scroll limits.
        if (ScreenMode == PauseScreenMode.Map && !Transition.HasValue)
            MapArrows.StepArrows(ActiveMapScroll.CanScroll);

        var delayedPressed = delayedHeldInput;
        var newlyPressed = newlyPressedInput;

        // While a page transition runs it takes the whole frame. No cursor, scroll, page switch or
        // Start input is read, and the pause cannot end.
        if (StepPageTransition()) return false;

        if (ScreenMode == PauseScreenMode.Map)
        {
            // R is read from the delayed input. Start and the map scroll are still handled on the
            // frame that starts the transition.
            if ((delayedHeldInput & ControllerButton.R) != 0)
            {
                audio.QueueSound((SoundEffectId)SamusSound.MenuConfirm, SoundRequestPriority.Normal);
                SetPauseButtonLabelMode(PauseButtonHighlight.EquipmentPage);
                Transition = new PausePageTransition(
                    PauseScreenMode.Equipment, PausePageTransitionStage.FadeOut);
                transitionFade.Restart(
                    DisplayBrightness.Full,
                    0);
            }

            var unpausing = HandleStartButton(delayedHeldInput);
            if (ActiveMapScroll.Step(heldInput))
                audio.QueueSound((SoundEffectId)SamusSound.MapScroll, SoundRequestPriority.Normal);
            return unpausing;
        }

        // Equipment input reads newly pressed buttons, while page switches and Start read the
        // delayed input. The equipment input runs first, so a toggle on the same frame as L still
        // applies.
        HandleEquipmentInput(newlyPressed, bombs);
        if ((delayedHeldInput & ControllerButton.L) != 0)
        {
            audio.QueueSound((SoundEffectId)SamusSound.MenuConfirm, SoundRequestPriority.Normal);
            SetPauseButtonLabelMode(PauseButtonHighlight.MapPage);
            Transition = new PausePageTransition(PauseScreenMode.Map, PausePageTransitionStage.FadeOut);
            transitionFade.Restart(
                DisplayBrightness.Full,
                0);
        }

        return HandleStartButton(delayedHeldInput);
    }

    /// <returns><see langword="true"/> when the pause ends: the header then shows the unpausing label.</returns>
    private bool HandleStartButton(ControllerButton delayedPressed)
    {
        if ((delayedPressed & ControllerButton.Start) == 0) return false;
        audio.QueueSound((SoundEffectId)SamusSound.MenuConfirm, SoundRequestPriority.Normal);
        SetPauseButtonLabelMode(PauseButtonHighlight.Unpausing);
        return true;
    }

    /// <summary>
    /// Per-frame animation work, no input reads: the map highlight (beeping on its cycle in the
    /// stable phase), and the map page's indicator or the equipment page's item selector.
    /// </summary>
    public void AdvanceAnimations(ShortFrameCount frameCount, PauseAnimationPhase phase)
    {
        // The frame count is kept for the reserve arrow pulse and the tank flicker, which read it
        // while drawing.
        MapArrows.StepArrows(_ => false);
        pauseFrameCount = frameCount;
        // Because of the short-circuit, the highlight advances only in the stable phase. Each
        // cycle point it reports queues a beep.
        if (phase == PauseAnimationPhase.Stable && mapHighlight.Step())
            audio.QueueSound((SoundEffectId)RoomSound.PauseBeep, SoundRequestPriority.Normal);

        // The map page paces the indicator; the equipment page paces the item selector.
        if (ScreenMode == PauseScreenMode.Map)
        {
            mapIndicator.Step(_ => { });
        }
        else StepItemSelectorAnimation();
    }

    /// <summary>
    /// One frame's picture: the window's map or the equipment page behind the HUD strip, with the
    /// transition fade applied while a page change is running.
    /// </summary>
    public SuperMetroid.Core.Rendering.LayeredScene ComposeScene()
    {
        PrepareRenderSprites();
        var frameScroll = screen.FrameScroll(area);
        var mapPlaneTopLeft = PlaneConversions.AsPlaneOffset(MapScrollPosition) + frameScroll;
        DisplayLayer mapLayer = ScreenMode == PauseScreenMode.Map
            ? new PictureGridLayer(AreaMapPictures.Grid(ShownMap ?? throw new InvalidOperationException(), screen.Pictures), mapPlaneTopLeft)
                { Window = MapFrameOpening.Window(frameScroll) }
            : new PicturedPlaneLayer(screen.EquipmentPage(EquipmentPage, ReserveArrowShading), Offset16<PlanePixels>.Zero);
        DisplayLayer[] pauseLayers =
        {
            new PicturedPlaneLayer(screen.Frame(area, ButtonHighlight), Offset16<PlanePixels>.Zero),
            mapLayer,
            screen.SpriteLayer(),
            new HudLayer(screen.ShownHudPictures(), DrawsOpaque: false),
        };
        // Only a running transition dims the scene; otherwise it is drawn at full brightness.
        return new LayeredScene(screen.Paint(), pauseLayers, Transition.HasValue ? TransitionBrightness : DisplayBrightness.Full);
    }

    private void PrepareRenderSprites()
    {
        screen.Sprites.BeginFrame();
        if (ScreenMode == PauseScreenMode.Map)
        {
            var sprites = new FileSelectMapIcons(system, area, screenContent.Maps.Stations, screenContent.Maps.Landmarks, MapSheet);
            MapArrows.DrawArrows(screen.Sprites, mapHighlight.Shading, MapSheet,
                MapFramingDefinitions.Pause.ArrowDrop);
            DrawMapPositionIndicator();
            sprites.DrawBossMarkers(screen.Sprites, MapScrollPosition);
            sprites.DrawElevatorLabels(screen.Sprites, MapScrollPosition);
        }
        else
        {
            DrawEquipmentItemSelector();
            DrawReserveTanks();
        }

        screen.Sprites.FinishFrame();
    }

    private bool StepPageTransition()
    {
        if (Transition is not { } transition) return false;
        switch (transition.Stage)
        {
            case PausePageTransitionStage.FadeOut:
                // The stage becomes Load once Darken returns true, and the page swap happens on
                // the following frame.
                if (transitionFade.Darken())
                    Transition = transition with { Stage = PausePageTransitionStage.Load };
                break;
            case PausePageTransitionStage.Load:
                // The page swaps only in the Load stage, between fade-out and fade-in.
                ScreenMode = transition.Destination;
                if (transition.Destination == PauseScreenMode.Equipment)
                {
                    // Every entry to the equipment page resets the cursor and restarts the
                    // selector animation.
                    SelectFirstCollectedEquipment();
                    ResetItemSelectorAnimation();
                }
                else LoadMapPage();
                Transition = transition with { Stage = PausePageTransitionStage.FadeIn };
                transitionFade.Restart(
                    DisplayBrightness.Black,
                    1);
                break;
            // The guard itself calls Brighten, so the fade advances once per frame here. The
            // transition clears on the frame Brighten returns true.
            case PausePageTransitionStage.FadeIn when transitionFade.Brighten():
                Transition = null;
                break;
        }

        // Every frame with a transition returns true, including the one that clears it. Page input
        // and Start are read again only from the next frame.
        return true;
    }

    /// <summary>
    /// The cursor opens on the reserve row when any tank is collected, else on the first collected
    /// upgrade in item order, else on the reserve row.
    /// </summary>
    private void SelectFirstCollectedEquipment()
    {
        if (samus.MaxReserveEnergy != 0)
        {
            SelectedControl = PauseEquipmentControls.ReserveMode;
            return;
        }

        foreach (var control in PauseEquipmentControls.Upgrades)
        {
            if (!control.Upgrade.IsIn(samus.CollectedBeams, samus.CollectedItems)) continue;
            SelectedControl = control;
            return;
        }

        // With nothing collected the cursor still rests on the reserve row, but the selector is
        // neither stepped nor drawn.
        SelectedControl = PauseEquipmentControls.ReserveMode;
    }

    [MemberNotNull(nameof(ShownMap))]
    private void LoadMapPage()
    {
        var catalog = screenContent;
        ShownMap = AreaMapProjection.Project(catalog.Get(area), system, mapRevealMode);
    }

    /// <summary>
    /// The map scroll's limits — the area's revealed plane, or a scan of the cells that are
    /// visible — with the view centred on Samus's cell.
    /// </summary>
    private MapScroll MapScrolling()
    {
        var hasAreaMap = system.HasAreaMap(area);
        var catalog = screenContent;
        var map = catalog.Get(area);
        // Full reveal bounds the scroll by the area's revealed plane. Other modes scan for cells
        // that pass the visibility rule.
        var limits = mapRevealMode == MapRevealMode.Full
            ? MapScrollLimits.OfRevealedPlane(map, system)
            : MapScrollLimits.Scan(cell => AreaMapVisibility.IsVisible(
                system.IsMapTileExplored(area, cell),
                hasAreaMap,
                map.IsRevealedByMapStation(cell),
                map.IsDiscoverable(cell),
                mapRevealMode));
        return MapScroll.Centred(
            MapFramingDefinitions.Pause,
            limits,
            SamusMapCell().ToMapPixels());
    }

    private Position16<MapTiles> SamusMapCell()
    {
        // Samus's pixel position becomes a room-grid offset, which is added to the room's place on
        // the area map.
        var roomGridCell = new Offset16<MapTiles>(RoomGridConversions.PixelToScreen(samus.Position.X.Whole), RoomGridConversions.PixelToScreen(samus.Position.Y.Whole));
        return roomMapPosition + roomGridCell;
    }

    private void DrawMapPositionIndicator()
    {
        var indicatorOrigin = MapScreenConversions.RelativeToScroll(SamusMapCell().ToMapPixels(), MapScrollPosition);
        DrawMapSprite(mapIndicator.Sprite, indicatorOrigin,
            SuperMetroid.Core.Frontend.Map.Artwork.MapSpriteColouring.Markers);
    }

    private void ResetItemSelectorAnimation()
    {
        var selector = screenContent.PauseSelectors;
        itemSelector.Show(selector.Cycling, selector.InitialDurationTicks);
    }

    /// <summary>Some control has something to animate: any collected tank, item or beam.</summary>
    private bool OffersSelectableItem => samus.MaxReserveEnergy != 0 ||
        samus.CollectedItems != 0 || samus.CollectedBeams != 0;

    private void StepItemSelectorAnimation()
    {
        if (!OffersSelectableItem) return;
        itemSelector.Step();
    }

    private void DrawEquipmentItemSelector()
    {
        if (!OffersSelectableItem) return;
        screenContent.PauseSelectors.Draw(screen.Sprites, PauseSheet, SelectedControl, itemSelector.Showing);
    }

    private void SetPauseButtonLabelMode(PauseButtonHighlight highlight) => ButtonHighlight = highlight;

    private void DrawMapSprite(MapSpriteId id, Offset16<ScreenPixels> origin, SuperMetroid.Core.Frontend.Map.Artwork.MapSpriteColouring colouring)
        => SuperMetroid.Core.Frontend.Map.Artwork.MapSpriteSheet.Draw(MapSheet, id, screen.Sprites, origin, SuperMetroid.Core.Frontend.Map.Artwork.MapSpriteScreen.Pause, colouring);

    private void HandleEquipmentInput(ControllerButton pressed, SamusBombProjectileSystem bombs)
    {
        var category = SelectedControl.Category;
        // On the reserve rows the row's own input runs before the move. A transfer step or a mode
        // toggle still happens on the frame the cursor leaves the row.
        if (category == PauseEquipmentCategory.Reserves)
        {
            HandleReserveInput(pressed);
            MoveEquipmentSelector(pressed);
            return;
        }

        // The cursor moves before A is read, so an A pressed together with a direction acts on the
        // control the cursor has just reached.
        MoveEquipmentSelector(pressed);
        if ((pressed & ControllerButton.A) == 0) return;

        // With no beam collected, A on the beam column does nothing.
        if (category == PauseEquipmentCategory.Beams && samus.CollectedBeams == 0) return;

        if (SelectedControl is PauseUpgradeControl upgrade)
        {
            // The beams equipped before the toggle let the bits that the toggle newly equipped be
            // isolated.
            var oldEquipped = samus.EquippedBeams;
            upgrade.Upgrade.ToggleEquipped(samus);
            audio.QueueSound((SoundEffectId)SamusSound.MenuConfirm, SoundRequestPriority.Normal);
            if (category == PauseEquipmentCategory.Beams)
            {
                var pulled = samus.EquippedBeams & ~oldEquipped;
                // Spazer and Plasma exclude each other: equipping one unequips the other.
                if ((pulled & SamusBeamFlags.Spazer) != 0 && (samus.EquippedBeams & SamusBeamFlags.Plasma) != 0)
                    samus.EquippedBeams &= ~SamusBeamFlags.Plasma;
                else if ((pulled & SamusBeamFlags.Plasma) != 0 && (samus.EquippedBeams & SamusBeamFlags.Spazer) != 0)
                    samus.EquippedBeams &= ~SamusBeamFlags.Spazer;
            }

            return;
        }

        // The only `PauseEquipmentControl` that is neither an upgrade nor reserve mode is not supported here.
        if (SelectedControl != PauseEquipmentControls.ReserveMode)
            throw new NotSupportedException("A same-frame equipment toggle into a reserve row past the first corrupts unrelated game state; reproducing it needs full memory emulation, which is outside the emulation scope limit (#1500).");
        audio.QueueSound((SoundEffectId)SamusSound.MenuConfirm, SoundRequestPriority.Normal);
        // The newest bomb's spread flight gets its vertical speed reset.
        var headIndex = bombs.Bombs.Count - 1;
        // A bomb without a spread flight is left unchanged.
        if (bombs.Bombs[headIndex].SpreadFlight is { } flight)
            flight.VerticalVelocity = flight.VerticalVelocity.WithWholePixels(
                ReserveRowToggleSpreadBombSpeed.SpeedAfterToggle(flight.VerticalVelocity.WholePixels));
    }

    /// <summary>Moves to the <paramref name="column"/> entry adjacent to the settled cursor in <paramref name="direction"/>, if that entry is collected.</summary>
    private bool TrySelectNeighbour(
        ImmutableArray<PauseUpgradeControl> column,
        ColumnSearch direction)
    {
        // SelectedControl must be an entry of this column for PlaceInColumn to find it.
        var settled = PlaceInColumn(column, SelectedControl);
        return TrySelectEquipmentFrom(
            column,
            direction == ColumnSearch.Down ? settled + 1 : settled - 1,
            direction);
    }

    /// <summary>Moves to the first collected <paramref name="column"/> entry from an explicit row, in <paramref name="direction"/>.</summary>
    private bool TrySelectEquipment(
        ImmutableArray<PauseUpgradeControl> column,
        PauseUpgradeControl first,
        ColumnSearch direction)
        => TrySelectEquipmentFrom(column, column.IndexOf(first), direction);

    /// <summary>
    /// Walks the column from <paramref name="start"/> in <paramref name="direction"/> until a
    /// collected entry (the cursor moves there, with a sound) or the column's end (nothing happens).
    /// Columns closed by Hyper Beam never move; in columns whose last control is reached only
    /// directly, a downward walk stops before it.
    /// </summary>
    private bool TrySelectEquipmentFrom(
        ImmutableArray<PauseUpgradeControl> column,
        int start,
        ColumnSearch direction)
    {
        // The category is taken from the first entry, so a column must be non-empty and hold a
        // single category.
        var category = column[0].Category;
        // While Hyper Beam is enabled, these columns refuse every move into or within them,
        // including the first-entry searches.
        if (PauseEquipmentControls.HyperBeamClosedColumns.Contains(category) &&
            samus.HyperBeamEnabled)
            return false;

        var step = direction switch
        {
            ColumnSearch.Down => 1,
            ColumnSearch.Up => -1,
            _ => throw new ArgumentOutOfRangeException(nameof(direction), direction, "Undefined ColumnSearch."),
        };
        // A start of -1 or of the column length, reached by stepping off either end, skips the
        // loop and returns false.
        for (var settled = start; settled >= 0 && settled < column.Length; settled += step)
        {
            if (column[settled].Upgrade.IsIn(samus.CollectedBeams, samus.CollectedItems))
            {
                SelectedControl = column[settled];
                audio.QueueSound((SoundEffectId)SamusSound.MenuCursor, SoundRequestPriority.Normal);
                return true;
            }

            // A downward walk here gives up once the next index would be the last entry. The last
            // entry is chosen only when a walk starts on it.
            if (PauseEquipmentControls.DirectOnlyLastControlColumns.Contains(category) &&
                direction == ColumnSearch.Down && settled + step >= column.Length - 1)
                return false;
        }

        return false;
    }

    /// <summary>Moves the cursor to the reserve mode row, if any tank is collected.</summary>
    private bool TrySelectReserves()
    {
        if (samus.MaxReserveEnergy == 0) return false;
        SelectedControl = PauseEquipmentControls.ReserveMode;
        audio.QueueSound((SoundEffectId)SamusSound.MenuCursor, SoundRequestPriority.Normal);
        return true;
    }

    /// <summary>
    /// The equipment page's cursor moves, one per <see cref="PauseEquipmentCategory"/>, taking
    /// left, right, up, down and the beam, suit and boot columns.
    /// </summary>
    private IdentityTable<PauseEquipmentCategory, Action<bool, bool, bool, bool,
        ImmutableArray<PauseUpgradeControl>,
        ImmutableArray<PauseUpgradeControl>,
        ImmutableArray<PauseUpgradeControl>>>
        MoveEquipmentSelectorForPauseEquipmentCategory =>
        moveEquipmentSelectorTable ??= new(new Dictionary<PauseEquipmentCategory, Action<bool, bool, bool, bool,
            ImmutableArray<PauseUpgradeControl>,
            ImmutableArray<PauseUpgradeControl>,
            ImmutableArray<PauseUpgradeControl>>>
        {
            [PauseEquipmentCategory.Beams] = (left, right, up, down, beams, suits, boots) =>
            {
                if (right)
                {
                    // The suit search always runs. With up also pressed it starts at the top suit
                    // and never falls through to boots. Otherwise it starts at BeamsRightSuitEntry
                    // and falls through to the first collected boot.
                    if (!TrySelectEquipment(suits, up ? suits[0] : PauseEquipmentControls.BeamsRightSuitEntry, ColumnSearch.Down) && !up)
                        TrySelectEquipment(boots, boots[0], ColumnSearch.Down);
                }
                else if (down)
                    TrySelectNeighbour(beams, ColumnSearch.Down);
                else if (up && !TrySelectNeighbour(beams, ColumnSearch.Up))
                    TrySelectReserves();
            },
            [PauseEquipmentCategory.Suits] = (left, right, up, down, beams, suits, boots) =>
            {
                if (left)
                {
                    // With down also pressed the reserve row is skipped. Otherwise it is tried
                    // first, and beams are searched from the top only when there are no tanks.
                    if (down || !TrySelectReserves())
                        TrySelectEquipment(beams, beams[0], ColumnSearch.Down);
                }
                else if (up)
                    TrySelectNeighbour(suits, ColumnSearch.Up);
                else if (down && !TrySelectNeighbour(suits, ColumnSearch.Down))
                    TrySelectEquipment(boots, boots[0], ColumnSearch.Down);
            },
            [PauseEquipmentCategory.Boots] = (left, right, up, down, beams, suits, boots) =>
            {
                if (left)
                {
                    // With up also pressed the cursor goes straight to reserves. Otherwise beams
                    // are searched upward from the bottom, with reserves as the fallback.
                    if (up || !TrySelectEquipment(beams, beams[beams.Length - 1], ColumnSearch.Up))
                        TrySelectReserves();
                }
                else if (down)
                    TrySelectNeighbour(boots, ColumnSearch.Down);
                else if (up && !TrySelectNeighbour(boots, ColumnSearch.Up))
                    TrySelectEquipment(suits, suits[suits.Length - 1], ColumnSearch.Up);
            },
            [PauseEquipmentCategory.Reserves] = (left, right, up, down, beams, suits, boots) =>
            {
                if (right)
                {
                    // With down also pressed, the suit column is skipped in favour of boots.
                    if (down || !TrySelectEquipment(suits, suits[0], ColumnSearch.Down))
                        TrySelectEquipment(boots, boots[0], ColumnSearch.Down);
                }
                else if (up)
                {
                    // Up does nothing on the mode row. From a lower reserve row it moves up one
                    // row without any collected check.
                    if (SelectedControl != PauseEquipmentControls.ReserveMode)
                    {
                        SelectedControl = ReserveNeighbour(ColumnSearch.Up);
                        audio.QueueSound((SoundEffectId)SamusSound.MenuCursor, SoundRequestPriority.Normal);
                    }
                }
                else if (down)
                {
                    // The transfer row, and auto mode, lead down to the beam column rather than to
                    // another reserve row.
                    if (SelectedControl == PauseEquipmentControls.ReserveTransfer || samus.ReserveTankMode == ReserveTankMode.Auto)
                    {
                        TrySelectEquipment(beams, beams[0], ColumnSearch.Down);
                        return;
                    }

                    SelectedControl = ReserveNeighbour(ColumnSearch.Down);
                    // With no reserve energy, the row below is passed over for the beam column.
                    if (samus.ReserveEnergy == 0)
                    {
                        TrySelectEquipment(beams, beams[0], ColumnSearch.Down);
                        return;
                    }

                    audio.QueueSound((SoundEffectId)SamusSound.MenuCursor, SoundRequestPriority.Normal);
                }
            },
        });

    /// <summary>
    /// Each category's handler checks directions in its own priority order, so only one move
    /// happens when several directions are pressed together.
    /// </summary>
    private void MoveEquipmentSelector(ControllerButton pressed)
    {
        var left = (pressed & ControllerButton.Left) != 0;
        var right = (pressed & ControllerButton.Right) != 0;
        var up = (pressed & ControllerButton.Up) != 0;
        var down = (pressed & ControllerButton.Down) != 0;
        var beams = PauseEquipmentControls.Beams;
        var suits = PauseEquipmentControls.Suits;
        var boots = PauseEquipmentControls.Boots;
        MoveEquipmentSelectorForPauseEquipmentCategory[SelectedControl.Category](
            left,
            right,
            up,
            down,
            beams,
            suits,
            boots);
    }

    private static int PlaceInColumn<TControl>(
        ImmutableArray<TControl> column,
        PauseEquipmentControl control)
        where TControl : PauseEquipmentControl
    {
        var place = 0;
        // Matching is by reference, and the control must be in the column; otherwise the index
        // runs past its end.
        while (!ReferenceEquals(column[place], control))
            place++;
        return place;
    }

    private PauseReserveControl ReserveNeighbour(ColumnSearch direction)
    {
        var reserves = PauseEquipmentControls.Reserves;
        var settled = PlaceInColumn(reserves, SelectedControl);
        return reserves[direction == ColumnSearch.Down ? settled + 1 : settled - 1];
    }

    public void SynchronizeAcceptedHud(SuperMetroid.Core.Hud.ShownHud gameplayHud) => screen.ShowHud(gameplayHud);

    public void BindScreenContent(SuperMetroid.Core.Frontend.Artwork.InstalledScreenContent catalog)
    {
        screenContent = Ensure.NotNull(catalog);
        MapArrows.BindPresentation(catalog.Maps.Arrows);
        mapHighlight.Bind(catalog.Maps.HighlightCycle);
        itemSelector.Rebind(catalog.PauseSelectors.Segments, catalog.PauseSelectors.Cycling);
        screen.BindArtwork(catalog);
        // Only the map page holds a projection to rebuild; the equipment page reads live state
        // every frame.
        if (ScreenMode == PauseScreenMode.Map) LoadMapPage();
    }

    /// <summary>
    /// The reserve arrow's shading: standard without tanks, else pulsing while animated and solid
    /// otherwise.
    /// </summary>
    internal PictureShading ReserveArrowShading => samus.MaxReserveEnergy == 0
        ? PictureShading.Standard
        : PictureShading.Shaded(ReserveArrow == ReserveArrowState.Animated
            ? PauseReserveArrowShades.Pulse(PauseReserveArrowPulseFrame.PacedBy(pauseFrameCount))
            : PauseReserveArrowShades.Solid);

    /// <summary>The reserve arrow: animated on the mode row in auto mode, solid on the transfer row, else dim.</summary>
    private ReserveArrowState ReserveArrow =>
        SelectedControl == PauseEquipmentControls.ReserveMode && samus.ReserveTankMode == ReserveTankMode.Auto
            ? ReserveArrowState.Animated
            : SelectedControl == PauseEquipmentControls.ReserveTransfer
                ? ReserveArrowState.Solid
                : ReserveArrowState.Dim;

    /// <summary>
    /// The reserve tanks: full tanks, one partly filled tank, empty tanks, and the end cap.
    /// Draws only when any tank is collected.
    /// </summary>
    private void DrawReserveTanks()
    {
        if (samus.MaxReserveEnergy == 0) return;
        // Each tank holds 100 units. For example, 245 of 400 gives two full tanks and a partial
        // tank at slot 2. Its level is 45 / 14 = 3, raised to 4 on visible flicker frames since 45
        // % 14 = 3. That leaves one empty tank at slot 3 and the end cap at slot 4.
        var fullTanks = samus.ReserveEnergy / 100;
        var remainder = samus.ReserveEnergy % 100;
        var slot = 0;
        for (; slot < fullTanks; slot++) DrawReserveTank(PauseReserveTankVisual.Full, slot);
        if (remainder != 0)
        {
            // Fourteen units step a fill level, capped at four; a partial level shows only
            // while the flicker cadence is not in its hidden half.
            var level = remainder / 14;
            if (level < 4 && remainder % 14 != 0 &&
                !PauseCadenceDefinitions.ReserveFlickerStepHidden.IsInSecondHalfAt(pauseFrameCount))
                ++level;
            DrawReserveTank(PauseReserveTankParts.FillLevel(level), slot++);
        }

        while (slot < samus.MaxReserveEnergy / 100) DrawReserveTank(PauseReserveTankVisual.Empty, slot++);
        DrawReserveTank(PauseReserveTankVisual.EndCap, slot);
    }

    private void DrawReserveTank(PauseReserveTankVisual visual, int index)
        => screenContent.PauseReserveTanks.Draw(screen.Sprites, PauseSheet, visual, index);

    // Reserve-to-main refill: null until the first `A` on the transfer row, then counting the
    // refill's updates for its sound.
    internal UpdateCountdown? ReserveRefillSound { get; set; }

    private void HandleReserveInput(ControllerButton pressed)
    {
        if (SelectedControl == PauseEquipmentControls.ReserveMode)
        {
            // The mode toggles only on A, and only when a tank is collected.
            if ((pressed & ControllerButton.A) == 0 || samus.MaxReserveEnergy == 0) return;
            audio.QueueSound((SoundEffectId)SamusSound.MenuCursor, SoundRequestPriority.Normal);
            samus.ReserveTankMode = samus.ReserveTankMode == ReserveTankMode.Auto ? ReserveTankMode.Manual : ReserveTankMode.Auto;
            return;
        }

        // `A` starts the transfer; once started it moves one unit a frame until health is full
        // or the reserve is empty.
        var countdown = ReserveRefillSound;
        // Once begun, a transfer needs no further A: it steps on every frame the cursor rests on
        // this row. Leaving the row suspends it with the countdown kept, and coming back resumes
        // it.
        if (countdown == null)
        {
            if ((pressed & ControllerButton.A) == 0) return;
            // The countdown covers the reserve rounded up to a multiple of eight. For example, 45
            // units give 48 updates, and 40 units stay 40.
            countdown = UpdateCountdown.For((samus.ReserveEnergy + 7) / 8 * 8);
            ReserveRefillSound = countdown;
        }

        // The sound interval reads the count left before this frame's step.
        if (PauseReserveEnergyDefinitions.RefillSoundStartsInterval.IsDue(countdown.UpdatesLeft))
            audio.QueueSound(PauseReserveEnergyDefinitions.RefillSound, PauseReserveEnergyDefinitions.RefillSoundPriority);
        countdown.Step();
        const int fullHealth = 1;
        samus.Health += fullHealth;
        // Reaching max health clamps health, ends the transfer and empties the reserve, whatever
        // is left in it.
        if (samus.Health >= samus.MaxHealth) samus.Health = samus.MaxHealth;
        else
        {
            samus.ReserveEnergy -= fullHealth;
            if (samus.ReserveEnergy > 0) return;
            // A reserve driven below zero has its overshoot taken back off health before the
            // reserve is set to zero.
            if (samus.ReserveEnergy != 0)
                samus.Health += samus.ReserveEnergy;
        }

        // Ending the transfer clears the countdown, so the next transfer needs A again, and
        // returns the cursor to the mode row.
        samus.ReserveEnergy = 0;
        ReserveRefillSound = null;
        SelectedControl = PauseEquipmentControls.ReserveMode;
    }

    private enum ColumnSearch
    {
        Down = 0,
        Up = 1,
    }
}
