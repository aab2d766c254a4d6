/*
 * Exposes a fixed array of compiled patch cells through a count and a lookup by index.
 */
namespace SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork;

using SuperMetroid.Core;

internal sealed partial class FileSelectCompiledPatch
{
    private readonly FileSelectCompiledPatchCell[] cells;

    internal FileSelectCompiledPatch(FileSelectCompiledPatchCell[] cells)
    {
        // Keeps the caller's array itself rather than a copy, so later changes to that array show
        // through here.
        this.cells = cells;
    }

    internal int Count => cells.Length;

    internal FileSelectCompiledPatchCell Cell(int index)
    {
        // An index outside 0 to Count - 1 throws IndexOutOfRangeException.
        return cells[index];
    }
}
