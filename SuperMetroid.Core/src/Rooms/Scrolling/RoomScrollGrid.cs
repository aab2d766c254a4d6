/*
 * Holds a room's scroll map as a view over a shared store of kept cells, locating each screen by
 * its row-major position within Size. KeepCellsAcrossRooms builds that store, FromDefinition fills
 * it through CreateImplicit or CreateExplicit, and the read and set methods then reach it with
 * indexes computed from Size. The grid itself keeps only the size and the store, so every screen's
 * state lives in the store and a later FromDefinition on the same store fills it again.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Scrolling;

/// <summary>
/// A room's scroll map: the state of every screen it occupies, held in the cells kept across
/// rooms.
/// </summary>
public sealed partial class RoomScrollGrid : IStateGraphNode
{
    public const int KeptCellCount = 50;

    private RoomScrollGrid(ScrollCellsKeptAcrossRooms<RoomScrollState, AreaId> cells,
        Extent16<RoomScreens> size)
    {
        KeptCells = Ensure.NotNull(cells, nameof(cells));
        // A zero width or height is rejected, as is a room with more screens than the store has
        // cells; for example, a room 8 by 7 has Area 56, which a 50-cell store cannot hold.
        if (size.X is 0 || size.Y is 0 || (size.Area > cells.Count))
        {
            throw new ArgumentOutOfRangeException(nameof(size));
        }

        Size = size;
    }

    public Extent16<RoomScreens> Size { get; }

    internal ScrollCellsKeptAcrossRooms<RoomScrollState, AreaId> KeptCells { get; }

    internal int ScreenCount => Size.Area;

    /// <summary>
    /// Builds the store, sized by KeptCellCount, that FromDefinition's callers hand in; it takes
    /// the three scroll states along with the stored explored maps.
    /// </summary>
    public static ScrollCellsKeptAcrossRooms<RoomScrollState, AreaId>
        KeepCellsAcrossRooms(StoredExploredMaps<AreaId> storedExploredMaps)
        => new ScrollCellsKeptAcrossRooms<RoomScrollState, AreaId>(
            KeptCellCount, RoomScrollState.Closed, storedExploredMaps,
            RoomScrollState.OpenAlignedToTop, RoomScrollState.Open);

    /// <summary>
    /// A room's scroll map, as its definition lays it out.  A room either gives every screen's
    /// state, or only the bottom row's, leaving the other screens open.
    /// </summary>
    public static RoomScrollGrid FromDefinition(
        ScrollCellsKeptAcrossRooms<RoomScrollState, AreaId> cells, RoomScrollDefinition scroll,
        Extent16<RoomScreens> size, ScrollCellsPastRoomScreens<RoomScrollState> pastScreens)
    {
        // Both arguments are checked before the switch, so a null pastScreens is rejected even for
        // an implicit layout, which never uses it.
        Ensure.NotNull(scroll, nameof(scroll));
        Ensure.NotNull(pastScreens, nameof(pastScreens));

        return scroll switch
        {
            RoomScrollDefinition.ImplicitLayout implicitLayout
                => CreateImplicit(cells, size, implicitLayout.BottomRow),
            RoomScrollDefinition.ExplicitLayout explicitLayout
                => CreateExplicit(cells, explicitLayout, size, pastScreens),
            _ => throw new ArgumentException($"Undefined scroll layout {scroll}.", nameof(scroll))
        };
    }

    private static RoomScrollGrid CreateExplicit(
        ScrollCellsKeptAcrossRooms<RoomScrollState, AreaId> cells,
        RoomScrollDefinition.ExplicitLayout scroll, Extent16<RoomScreens> size,
        ScrollCellsPastRoomScreens<RoomScrollState> pastScreens)
    {
        // The grid is built first so the size is checked against the store before the layout's
        // cell count is compared with ScreenCount.
        var grid = new RoomScrollGrid(cells, size);
        if (scroll.Cells.Count != grid.ScreenCount)
        {
            throw new ArgumentException($"The scroll layout {scroll.Name} holds {scroll.Cells.Count}"
                + $" screens for a room of {grid.ScreenCount}.", nameof(scroll));
        }

        // The room's own screens come first; the cells past them follow.
        var bottomRow = scroll.Cells;
        // The past-room cells are looked up by the layout's name and appended after the layout's
        // cells; kept runs across both loops as the next free slot.
        var pastRoom = pastScreens.After(scroll.Name);
        var screens = new RoomScrollState[bottomRow.Count + pastRoom.Count];
        var kept = 0;
        foreach (var id in bottomRow)
        {
            screens[kept++] = id;
        }

        foreach (var id in pastRoom)
        {
            screens[kept++] = id;
        }

        // All cells go to the store in one LoadAll call, rather than one Write per screen as in
        // CreateImplicit.
        cells.LoadAll(screens);
        return grid;
    }

    internal static RoomScrollGrid CreateImplicit(
        ScrollCellsKeptAcrossRooms<RoomScrollState, AreaId> cells,
        Extent16<RoomScreens> size, RoomScrollState lastRowState)
    {
        var grid = new RoomScrollGrid(cells, size);
        for (var kept = 0; kept < grid.ScreenCount; ++kept)
        {
            // Only the last row takes lastRowState; every other screen is Open. Given a row-major
            // mapping, a 3-by-2 room gets Open at indexes 0 to 2 and lastRowState at 3 to 5.
            cells.Write(kept, size.CellAtRowMajorIndex(kept).Y == (size.Y - 1)
                ? lastRowState : RoomScrollState.Open);
        }

        return grid;
    }

    /// <summary>
    /// Screens are yielded row by row, so a 2-by-2 room gives (0,0), (1,0), (0,1), (1,1), the order
    /// the kept cells use.
    /// </summary>
    public IEnumerable<Position16<RoomScreens>> Screens
    {
        get
        {
            for (var row = 0; row < Size.Y; ++row)
            {
                for (var column = 0; column < Size.X; ++column)
                {
                    yield return new Position16<RoomScreens>(column, row);
                }
            }
        }
    }

    public RoomScrollState ReadScreen(Position16<RoomScreens> screen)
    {
        if (!Size.Contains(screen))
        {
            throw new ArgumentOutOfRangeException(nameof(screen), screen, "The screen lies outside the room.");
        }

        return KeptCells.Read(Size.RowMajorIndex(screen));
    }

    /// <summary>
    /// The scroll state the camera reads for a screen.
    /// </summary>
    public RoomScrollState ReadCameraState(Position16<RoomScreens> screen)
    {
        // Unlike ReadScreen, this performs no Contains check of its own and reads through the
        // store's ReadForCamera instead of Read.
        return KeptCells.ReadForCamera(Size.RowMajorIndex(screen));
    }

    public void SetScreen(Position16<RoomScreens> screen, RoomScrollState state)
    {
        // Unlike SetRoomScreen, only the column is bounded here, so a row at or past Size.Y still
        // produces an index into the kept cells.
        if (screen.X >= Size.X)
        {
            throw new ArgumentOutOfRangeException(nameof(screen), screen, "The screen's column lies outside the room.");
        }

        KeptCells.Write(Size.RowMajorIndex(screen), state);
    }

    /// <summary>
    /// Sets the scroll state of one of the room's own screens.
    /// </summary>
    public void SetRoomScreen(Position16<RoomScreens> screen, RoomScrollState state)
    {
        if (screen.X >= Size.X || screen.Y >= Size.Y)
        {
            throw new ArgumentOutOfRangeException(nameof(screen));
        }

        KeptCells.Write(Size.RowMajorIndex(screen), state);
    }
}
