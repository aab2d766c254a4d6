/*
 * Drives the file select cursor through FileSelectMainNavigation.Move. The table of rows it moves
 * over depends on whether any save exists. The file also checks that only the three save rows map
 * to SaveSlot values and back.
 */
using SuperMetroid.Core.Frontend.FileSelect;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Tests.Frontend;

public class FileSelectNavigationTests
{
    [Fact]
    public void TheMainPageCursorWrapsRoundTheRowsOfItsTable()
    {
        // Moving down from Exit, the last row, wraps round to SlotA.
        Assert.Equal(FileSelectItem.SlotA, FileSelectMainNavigation.Move(FileSelectItem.Exit, hasAnySave: true, VerticalDirection.Down));
        // Moving up from SlotA wraps round to Exit even when there is no save.
        Assert.Equal(FileSelectItem.Exit, FileSelectMainNavigation.Move(FileSelectItem.SlotA, hasAnySave: false, VerticalDirection.Up));
        // With no save the table has no Copy or Clear, so SlotC leads straight to Exit.
        Assert.Equal(FileSelectItem.Exit, FileSelectMainNavigation.Move(FileSelectItem.SlotC, hasAnySave: false, VerticalDirection.Down));
        // When a save exists, Copy follows SlotC.
        Assert.Equal(FileSelectItem.Copy, FileSelectMainNavigation.Move(FileSelectItem.SlotC, hasAnySave: true, VerticalDirection.Down));
    }

    [Fact]
    public void ACursorLeftOnARowTheEmptyTableLacksLeavesForExitOrThePopulatedNeighbour()
    {
        // Copy is missing from the no-save table, yet a cursor left on it still moves: down goes
        // to Exit and up goes to SlotC.
        Assert.Equal(FileSelectItem.Exit, FileSelectMainNavigation.Move(FileSelectItem.Copy, hasAnySave: false, VerticalDirection.Down));
        Assert.Equal(FileSelectItem.SlotC, FileSelectMainNavigation.Move(FileSelectItem.Copy, hasAnySave: false, VerticalDirection.Up));
    }

    [Fact]
    public void OnlyTheThreeSaveRowsNameASlot()
    {
        // TryGetSaveSlot returns true and gives B, and ForSaveSlot maps B back to the same row.
        Assert.True(FileSelectItemRows.TryGetSaveSlot(FileSelectItem.SlotB, out var slot));
        Assert.Equal(SuperMetroid.Core.Saves.SaveSlot.B, slot);
        Assert.Equal(FileSelectItem.SlotB, FileSelectItemRows.ForSaveSlot(slot));
        // Exit and Copy are rows but name no slot, so the out value is discarded.
        Assert.False(FileSelectItemRows.TryGetSaveSlot(FileSelectItem.Exit, out _));
        Assert.False(FileSelectItemRows.TryGetSaveSlot(FileSelectItem.Copy, out _));
    }
}
