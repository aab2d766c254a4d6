/*
 * Maps the tilemap's end and next-row words to their control kinds. Any other word returns null,
 * so callers can tell control words from other words.
 */
namespace SuperMetroid.AssetExtraction.Frontend;

internal static partial class FileSelectTextControls
{
    private static readonly Dictionary<int, FileSelectTextControl> Controls = new()
    {
        [FileSelectTilemapFormat.End] = FileSelectTextControl.End,
        [FileSelectTilemapFormat.NextRow] = FileSelectTextControl.NextRow
    };

    internal static FileSelectTextControl? Of(int word) =>
        Controls.TryGetValue(word, out var value) ? value : null;
}
