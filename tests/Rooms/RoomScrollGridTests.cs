/*
 * Builds a RoomScrollGrid from scroll definitions for a two-by-two room and reads back each
 * screen's state. Cells keeps cells across rooms over explored maps holding Crateria. Past gives
 * each layout name a list of Closed states for past screens.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Tests.Rooms;

public class RoomScrollGridTests
{
    private static readonly Extent16<RoomScreens> TwoByTwo = new(2, 2);

    /// <summary>
    /// Each test gets a new cell store.
    /// </summary>
    private static ScrollCellsKeptAcrossRooms<RoomScrollState, AreaId> Cells() =>
        RoomScrollGrid.KeepCellsAcrossRooms(new StoredExploredMaps<AreaId>([AreaId.Crateria]));

    /// <summary>
    /// Maps the one layout name to count Closed states.
    /// </summary>
    private static ScrollCellsPastRoomScreens<RoomScrollState> Past(string layout, int count) =>
        new(new Dictionary<string, IReadOnlyList<RoomScrollState>> { [layout] = Enumerable.Repeat(RoomScrollState.Closed, count).ToArray() });

    [Fact]
    public void AnImplicitLayoutOpensEveryScreenAndGivesTheBottomRowItsState()
    {
        var grid = RoomScrollGrid.FromDefinition(Cells(), RoomScrollDefinitions.OpenWithTopAlignedBottomRow, TwoByTwo, Past("none", 0));

        // Under the implicit layout every screen is open. The bottom row, y 1, takes
        // OpenAlignedToTop.
        Assert.Equal(RoomScrollState.Open, grid.ReadScreen(new(1, 0)));
        Assert.Equal(RoomScrollState.OpenAlignedToTop, grid.ReadScreen(new(0, 1)));
        Assert.Equal(RoomScrollState.OpenAlignedToTop, grid.ReadScreen(new(1, 1)));
    }

    [Fact]
    public void AnExplicitLayoutLoadsItsCellsRowByRowAndMustCoverTheRoom()
    {
        var layout = new RoomScrollDefinition.ExplicitLayout("Test",
            [RoomScrollState.Open, RoomScrollState.Closed, RoomScrollState.OpenAlignedToTop, RoomScrollState.Open]);

        // Cells load row by row, so the second entry belongs to screen (1, 0) and the third to (0,
        // 1).
        var grid = RoomScrollGrid.FromDefinition(Cells(), layout, TwoByTwo, Past("Test", 46));

        Assert.Equal(RoomScrollState.Closed, grid.ReadScreen(new(1, 0)));
        Assert.Equal(RoomScrollState.OpenAlignedToTop, grid.ReadScreen(new(0, 1)));
        // A 3 by 2 room needs six cells, so four are refused.
        Assert.Throws<ArgumentException>(() => RoomScrollGrid.FromDefinition(Cells(), layout, new Extent16<RoomScreens>(3, 2), Past("Test", 46)));
    }
}
