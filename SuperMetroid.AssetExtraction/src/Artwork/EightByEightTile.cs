namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>The SNES character: a square eight pixels on a side.</summary>
internal static class EightByEightTile
{
    internal const int WidthInPixels = 8;
}
