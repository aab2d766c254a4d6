#nullable enable

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

/// <summary>
/// Color definitions for the Chozo and tube artwork.
/// </summary>
public static partial class ChozoAndTubeColorDefinitions
{
    /// <summary>
    /// Fixed number of colors in the saved Chozo and tube color data.
    /// </summary>
    public const int ColorCount = 32;
}
