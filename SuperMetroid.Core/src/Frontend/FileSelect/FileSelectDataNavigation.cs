namespace SuperMetroid.Core.Frontend.FileSelect;

using SuperMetroid.Core.Input;
using SuperMetroid.Core.Saves;

/// <summary>
/// Cursor moves on the copy and clear pages: choosing a source or a slot to clear, and choosing
/// where a copy goes. Up wins when Up and Down are pressed together.
/// </summary>
internal static partial class FileSelectDataNavigation
{
    /// <summary>
    /// Moves through the data rows (the three slots, then Exit), wrapping at either end and
    /// passing over every slot that holds no save; Exit is always a stop, so the move ends.
    /// </summary>
    internal static FileSelectItem MoveSourceOrClear(FileSelectItem selected, IReadOnlySet<SaveSlot> occupied, ControllerButton pressed)
    {
        bool up = (pressed & ControllerButton.Up) != 0;
        if (!up && (pressed & ControllerButton.Down) == 0)
        {
            return selected;
        }

        FileSelectItem next = selected;
        do
        {
            next = up ? FileSelectItemRows.Data.Above(next, out _) : FileSelectItemRows.Data.Below(next, out _);
        }
        while (FileSelectItemRows.TryGetSaveSlot(next, out SaveSlot slot) && !occupied.Contains(slot));
        return next;
    }

    /// <summary>
    /// Moves up or down the source's copy menu; the menu's ends hold the cursor.
    /// </summary>
    internal static FileCopyDestinationRow MoveCopyDestination(FileCopyDestinationRow row, ControllerButton pressed) =>
        (pressed & ControllerButton.Up) != 0 ? row.Above
        : (pressed & ControllerButton.Down) != 0 ? row.Below
        : row;
}
