/*
 * Fixes the subtitle cell count at 0x40, which is 64 cells.
 */
namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

internal static partial class EndingTextLayoutDefinitions
{
    internal const int SubtitleCellCount = 0x40;
}
