/*
 * Holds each ink number's RGB colour, sorted by key, plus a colour-math flag.
 */
using System.Text.Json.Serialization;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Artwork;

public sealed partial record SpriteSheetShadeDocument
{
    public required SortedDictionary<int, RgbColor> InkColours { get; init; }

    /// <summary>
    /// Left out of the JSON when false, its default value.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public bool ColourMath { get; init; }
}
