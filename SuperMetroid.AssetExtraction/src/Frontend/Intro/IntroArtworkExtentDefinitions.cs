/*
 * Fixed sizes for the intro artwork: byte counts, a source offset and tilemap cell counts.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Intro;

internal static partial class IntroArtworkExtentDefinitions
{
    internal const int BackgroundCharacterBytes = 32_768;
    internal const int PlaneCells = 32;
    /// <summary>
    /// A 32 by 32 plane gives 1,024 cells.
    /// </summary>
    internal const int NarrationTilemapCells = PlaneCells * PlaneCells;
    internal const int JapaneseBlankCharactersByteCount = 1_536;
    internal const int JapaneseBlankSourceOffset = 656;
}
