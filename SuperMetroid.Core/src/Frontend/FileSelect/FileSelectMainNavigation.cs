namespace SuperMetroid.Core.Frontend.FileSelect;

using SuperMetroid.Core.Frontend.Menus;
using SuperMetroid.Core.Spatial;

/// <summary>
/// Pure logical transitions for the save-row browser. Vertical movement stays in
/// the contextual table.
/// </summary>
internal static partial class FileSelectMainNavigation
{
    /// <summary>
    /// Moves within the authored logical table for the current save-data shape.
    /// If the selected row is absent from the current table, moving down selects
    /// exit and moving up follows the populated table.
    /// </summary>
    internal static FileSelectItem Move(FileSelectItem selected, bool hasAnySave, VerticalDirection direction)
    {
        MenuRowOrder<FileSelectItem> rows = FileSelectItemRows.Main(hasAnySave);
        // A row that belongs only to the populated table, such as Copy, can still be selected
        // while hasAnySave is false.
        if (rows.Contains(selected))
        {
            return direction == VerticalDirection.Down ? rows.Below(selected, out _) : rows.Above(selected, out _);
        }

        // For example, Copy with no saves moves down to Exit and up to SlotC, its neighbour in
        // MainWithData.
        return direction == VerticalDirection.Down
            ? FileSelectItem.Exit
            : FileSelectItemRows.MainWithData.Above(selected, out _);
    }
}
