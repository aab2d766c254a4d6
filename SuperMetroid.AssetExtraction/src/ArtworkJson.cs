using System.Text.Json;
using System.Text.Json.Serialization;

namespace SuperMetroid.AssetExtraction;

/// <summary>
/// The options the installed artwork documents are written and read with.
/// </summary>
internal static partial class ArtworkJson
{
    /// <summary>
    /// Camel-cased property names, indented; a member the document type does not hold is refused
    /// rather than dropped.
    /// </summary>
    internal static readonly JsonSerializerOptions Options = new()
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        UnmappedMemberHandling = JsonUnmappedMemberHandling.Disallow,
        WriteIndented = true,
    };
}
