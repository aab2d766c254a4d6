/*
 * Describes one enemy variant for JSON: two required strings name the enemy and its sheet, and two
 * optional maps are written only when set, since null ones are omitted.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies;

[StateGraph()]
internal sealed partial record EnemyVariantDocument
{
    public required string Enemy { get; init; }

    public required string Sheet { get; init; }

    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public Dictionary<string, Dictionary<string, string[]>>? LookChanges { get; init; }

    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public Dictionary<string, CorpsePictureDocument>? CorpsePictures { get; init; }
}
