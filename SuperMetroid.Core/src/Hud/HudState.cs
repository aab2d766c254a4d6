/*
 * Keeps the last counters copied from Samus plus a minimap grid, and turns them into an ordered
 * list of placed images for drawing. Initialize must run first: it stores a snapshot, clears the
 * minimap and sets the remembered selection to the beam, and both update methods throw until it
 * has. UpdateGameplayCounters refreshes the snapshot and may queue a selection sound when the
 * selected item changes. UpdateMinimap marks explored tiles in the shared game state and rebuilds
 * the grid around Samus. Shown only reads the stored snapshot, minimap and presentation.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Hud.Artwork;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Grapple;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Hud;

/// <summary>
/// The player-facing status line: <see href="https://datacrystal.tcrf.net/wiki/Super_Metroid/RAM_map#Items">HUD.Items</see>,
/// <see href="https://datacrystal.tcrf.net/wiki/Super_Metroid/RAM_map#Amounts">HUD.Amounts</see>, and the minimap of
/// <see href="https://datacrystal.tcrf.net/wiki/Super_Metroid/RAM_map#MINIMAP">MINIMAP</see>.
/// </summary>
public sealed partial class HudState : IStateGraphNode
{
    /// <summary>
    /// Shown draws the item icons in this order.
    /// </summary>
    private static readonly IReadOnlyList<HudIcon> IconOrder = Ensure.EveryMemberOnce(
    [
        HudIcon.Missile,
        HudIcon.SuperMissile,
        HudIcon.PowerBomb,
        HudIcon.Grapple,
        HudIcon.XRay,
    ]);

    private static IdentityTable<ReserveTankMode, Func<HudSnapshot, HudReserveIndicator?>> ReserveIndicators
    {
        // Built on first access and then reused. Auto shows Empty when reserve health is zero and
        // Full otherwise, Manual always shows Cleared, and None yields null, so Shown adds no
        // reserve image.
        get => field ??= new(
            new Dictionary<ReserveTankMode, Func<HudSnapshot, HudReserveIndicator?>>
            {
                [ReserveTankMode.Auto] = shown => shown.ReserveHealth == 0 ? HudReserveIndicator.Empty : HudReserveIndicator.Full,
                [ReserveTankMode.Manual] = _ => HudReserveIndicator.Cleared,
                [ReserveTankMode.None] = _ => null,
            });
    }

    /// <summary>
    /// Null until Initialize; IsInitialized and Shown both test it.
    /// </summary>
    private HudSnapshot? shownValues;

    internal bool IsInitialized => shownValues is not null;

    internal GameplayHudPresentation Presentation { get; set; }

    internal MinimapGrid? Minimap { get; set; }

    internal HudItem PreviousSelectedItem { get; set; }

    public HudState(GameplayHudPresentation presentation)
    {
        Presentation = Ensure.NotNull(presentation);
    }

    internal bool MinimapDisabled { get; set; }

    internal void DisableMinimapForBoss()
    {
        MinimapDisabled = true;
        // While MinimapDisabled is set, UpdateMinimap returns early, so this hidden grid stays in
        // place after EnableMinimapAfterDoorEntry until the next successful minimap update
        // replaces it.
        Minimap = MinimapGrid.Hidden;
    }

    internal void EnableMinimapAfterDoorEntry()
    {
        MinimapDisabled = false;
    }

    public void BindPresentation(GameplayHudPresentation value)
    {
        Presentation = Ensure.NotNull(value);
    }

    public void Initialize(HudSnapshot snapshot)
    {
        shownValues = snapshot;
        Minimap = null;
        // With the beam as the baseline, the first update where Samus has another item selected
        // counts as a selection change.
        PreviousSelectedItem = HudItem.Beam;
    }

    internal void UpdateGameplayCounters(SamusState samus, GameplayAudioRequests audio, bool timeIsFrozen)
    {
        Ensure.NotNull(samus);
        Ensure.NotNull(audio);
        if (!IsInitialized)
        {
            throw new InvalidOperationException("Initialize the HUD before updating gameplay counters.");
        }

        // The snapshot is refreshed on every call, before the selection comparison.
        shownValues = HudSnapshot.Of(samus);
        if (samus.SelectedHudItem != PreviousSelectedItem)
        {
            PreviousSelectedItem = samus.SelectedHudItem;
            var movement = SamusPoseMetadata.ReadMovementType(samus);
            // The remembered selection is updated even when the sound is suppressed (silencing
            // movement type, active grapple or frozen time), so a suppressed change never sounds
            // later.
            if (
                !SamusMovementTypeDefinitions.Movements[movement].SilencesItemSelection
                && samus.Grapple.Phase == GrapplePhase.Inactive
                && !timeIsFrozen
            )
            {
                _ = audio.QueueSound(
                    (SoundEffectId)SamusSound.HudWeaponSelect,
                    SoundRequestPriority.Normal
                );
            }
        }
    }

    public void UpdateMinimap(SharedGameState system, MinimapFrame frame)
    {
        Ensure.NotNull(system);
        Ensure.NotNull(frame);
        if (!IsInitialized)
        {
            throw new InvalidOperationException("Initialize the HUD before updating its minimap.");
        }

        if (Ensure.NotNull(frame.PresentationMap, "frame.PresentationMap").Area != frame.Area)
        {
            throw new ArgumentException("Map presentation belongs to a different area.", nameof(frame.PresentationMap));
        }

        // A room with zero width or height is rejected before any tile is marked.
        if (frame.RoomSize.X == 0 || frame.RoomSize.Y == 0)
        {
            throw new ArgumentOutOfRangeException(nameof(frame.RoomSize));
        }

        // Returning here keeps the previous grid, so the minimap freezes while disabled or while
        // Samus is outside the room's block bounds.
        if (MinimapDisabled || !frame.RoomSize.Contains(RoomGridConversions.ToRoomBlock(frame.Samus)))
        {
            return;
        }

        // Columns wrap around the area map width while rows do not; a row outside the map returns
        // before any tile is marked explored.
        var column = AreaMapSize.WrapColumn(frame.RoomMap.X + RoomGridConversions.PixelToScreen(frame.Samus.X));
        var row = frame.RoomMap.Y + RoomGridConversions.PixelToScreen(frame.Samus.Y);
        if (!AreaMapSize.ContainsRow(row))
        {
            return;
        }

        var current = new Position16<MapTiles>(column, row);
        system.MarkExploredMapTile(frame.Area, current);
        var hasMap = system.HasAreaMap(frame.Area);
        // Each cell is sampled at an offset from Samus's tile: rows off the map are hidden,
        // columns wrap, and AreaMapVisibility combines exploration, the area map, map-station
        // reveal, discoverability and the reveal mode.
        var grid = MinimapGrid.Read(place =>
        {
            var sampleRow = row + place.Y;
            if (!AreaMapSize.ContainsRow(sampleRow))
            {
                return MinimapHiddenCell.Instance;
            }

            var point = new Position16<MapTiles>(
                AreaMapSize.WrapColumn(column + place.X),
                sampleRow
            );
            var explored = system.IsMapTileExplored(frame.Area, point);
            var visible = AreaMapVisibility.IsVisible(
                explored,
                hasMap,
                frame.PresentationMap.IsRevealedByMapStation(point),
                frame.PresentationMap.IsDiscoverable(point),
                frame.MapRevealMode
            );
            if (!visible)
            {
                return MinimapHiddenCell.Instance;
            }

            // Only for Samus's own cell, when it is explored, not on the top row, and its
            // presentation asks for it, the tile directly above is also marked explored.
            if (place == MinimapGrid.SamusCell && explored && row > 0 && frame.PresentationMap.RevealsCellAbove(point))
            {
                system.MarkExploredMapTile(frame.Area, new Position16<MapTiles>(column, row - 1));
            }

            return new MinimapMapCell(
                frame.PresentationMap.Cell(point),
                explored ? MinimapShade.Explored : MinimapShade.Unexplored
            );
        });

        // During the first half of each cadence period Samus's cell uses the SamusLocation shade,
        // giving a blink; a hidden cell there is left as is.
        if (!HudCadenceDefinitions.SamusSquareShowsExploredShade.IsInSecondHalfAt(frame.FrameCounter))
        {
            var explored = grid[MinimapGrid.SamusCell] as MinimapMapCell;
            if (explored is not null)
            {
                grid = grid.WithSamusCell(explored with { Shade = MinimapShade.SamusLocation });
            }
        }

        Minimap = grid;
    }

    public ShownHud Shown()
    {
        var art = Presentation;
        var images = ImmutableArray.CreateBuilder<PlacedHudImage>();
        images.Add(GameplayHudPresentation.TopRow);
        // Before Initialize, only the top-row panel is drawn.
        if (shownValues is not { } shown)
        {
            return new ShownHud(images.ToImmutable());
        }

        images.Add(GameplayHudPresentation.Template);
        foreach (var icon in IconOrder)
        {
            var held = Holds(shown, icon);
            // The selected item's icon gets the Selected shade; other icons get Deselected when
            // held and no shade when not held, and the presentation may return no image at all.
            HudIconShade? shade = shown.SelectedItem == HudIconDefinitions.Items[icon]
                ? HudIconShade.Selected
                : held ? HudIconShade.Deselected : null;
            if (art.Icon(icon, held, shade) is { } image)
            {
                images.Add(image);
            }
        }

        // For example Health 345 and MaxHealth 599 give 3 whole tanks and 5 visible tanks, so
        // slots 0 to 2 are full, 3 and 4 are empty, and the count shows 45; at most 14 tanks are
        // drawn.
        var wholeTanks = shown.Health / 100;
        var visibleTanks = Math.Min(shown.MaxHealth / 100, 14);
        for (var slot = 0; slot < visibleTanks; slot++)
        {
            images.Add(art.EnergyTank(slot, slot < wholeTanks ? HudEnergyTank.Full : HudEnergyTank.Empty));
        }

        images.AddRange(art.EnergyCount(shown.Health % 100));
        AddAmmo(HudAmmoCounter.Missiles, shown.Missiles, shown.MaxMissiles);
        AddAmmo(HudAmmoCounter.SuperMissiles, shown.SuperMissiles, shown.MaxSuperMissiles);
        AddAmmo(HudAmmoCounter.PowerBombs, shown.PowerBombs, shown.MaxPowerBombs);

        if (ReserveIndicators[shown.ReserveMode](shown) is { } reserve)
        {
            images.Add(art.AutoReserve(reserve));
        }

        if (Minimap is { } minimap)
        {
            foreach (var place in MinimapGrid.Places)
            {
                images.Add(art.MinimapCell(MinimapGrid.Square(place), minimap[place]));
            }
        }

        void AddAmmo(HudAmmoCounter counter, int count, int maximum)
        {
            // A counter is drawn only once its maximum is nonzero, matching how Holds decides the
            // icon is held.
            if (maximum != 0)
            {
                images.AddRange(art.Ammo(counter, count));
            }
        }

        return new ShownHud(images.ToImmutable());
    }

    private static bool Holds(HudSnapshot values, HudIcon icon)
    {
        // Any icon other than the first four listed falls through to the X-ray scope check.
        return icon switch
        {
            HudIcon.Missile => values.MaxMissiles != 0,
            HudIcon.SuperMissile => values.MaxSuperMissiles != 0,
            HudIcon.PowerBomb => values.MaxPowerBombs != 0,
            HudIcon.Grapple => values.EquippedItems.HasAny(SamusEquipmentFlags.GrappleBeam),
            _ => values.EquippedItems.HasAny(SamusEquipmentFlags.XrayScope),
        };
    }
}
