/*
 * Defines the area map catalog's version, its shared resource count and its fixed file names, and
 * builds each area's file name.
 */
using SuperMetroid.Core.Progression;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

public static partial class AreaMapCatalogFormat
{
    public const int Version = 87;
    public const int SharedResourceCount = 72;
    public const string StationRevealFile = "station-reveal.json";
    public const string ManifestFile = "manifest.json";

    /// <summary>
    /// The file name is the area's installed key in lowercase, followed by ".json".
    /// </summary>
    public static string FileName(AreaId area) => AreaIdKeys.Installed.Of(area).ToLowerInvariant() + ".json";
}
