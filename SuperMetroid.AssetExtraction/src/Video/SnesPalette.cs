namespace SuperMetroid.AssetExtraction.Video;

/// <summary>The SNES colour memory's palette layout.</summary>
internal static partial class SnesPalette
{
    /// <summary>Colours in one palette; palette p starts at colour 16p.</summary>
    internal const int EntriesPerPalette = 16;
}
