using System.Text.Json;

namespace SuperMetroid.AssetExtraction.Assets;

/// <summary>
/// How installed keys become parts of file names.
/// </summary>
internal static partial class InstalledArtworkNames
{
    /// <summary>The key in lower case with its words split by hyphens: "WreckedShip" gives "wrecked-ship".</summary>
    internal static string Hyphenated(string key)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(key);
        return JsonNamingPolicy.KebabCaseLower.ConvertName(key);
    }
}
