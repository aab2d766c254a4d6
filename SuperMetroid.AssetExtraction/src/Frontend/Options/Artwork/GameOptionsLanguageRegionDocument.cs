/*
 * Pairs an integer cell array with a text language in a state-graph node record, both required at
 * initialization.
 */
namespace SuperMetroid.AssetExtraction.Frontend.Options.Artwork;

public sealed partial record GameOptionsLanguageRegionDocument : Core.IStateGraphNode
{
    public required int[] Cells { get; init; }

    /// <summary>
    /// JSON reads and writes Language through TextLanguageJsonConverter instead of the serializer's
    /// default handling for its type.
    /// </summary>
    [System.Text.Json.Serialization.JsonConverter(typeof(TextLanguageJsonConverter))]
    public required Core.Progression.TextLanguage Language { get; init; }
}
