#nullable enable

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

/// <summary>
/// Version and file name of the stored Chozo and tube color data.
/// </summary>
public static partial class ChozoAndTubeColorFormat
{
    /// <summary>
    /// Stored data changes shape only with a new version number.
    /// </summary>
    public const int Version = 1;

    /// <summary>
    /// Saved color data is written and read under this name.
    /// </summary>
    public const string FileName = "chozo-and-tube-colors.json";
}
