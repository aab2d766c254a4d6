/*
 * Holds File Select screen geometry as a JSON-serialized record: page cell grids, named patches,
 * digit and slot-letter cells, sprite parts and an object palette number.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;

namespace SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork;

/// <summary>
/// Committed File Select UI geometry.
/// </summary>
public sealed partial record FileSelectArtworkDocument
{
    /// <summary>
    /// JsonPropertyOrder fixes the order of properties in the written JSON; only the relative
    /// values matter, so the gaps after 5 and 8 do not change the output.
    /// </summary>
    [JsonPropertyOrder(1)]
    public required int Version { get; init; }

    [JsonPropertyOrder(2)]
    public required Dictionary<string, MapPresentationCell[]> Pages { get; init; }

    [JsonPropertyOrder(3)]
    public required Dictionary<string, FileSelectPatchDocument> Patches { get; init; }

    [JsonPropertyOrder(4)]
    public required MapPresentationCell[] Digits { get; init; }

    [JsonPropertyOrder(5)]
    public required Dictionary<string, MapPresentationCell> SlotLetters { get; init; }

    [JsonPropertyOrder(8)]
    public required Dictionary<string, SpriteVisualPart[]> Sprites { get; init; }

    [JsonPropertyOrder(15)]
    public required int ObjectPalette { get; init; }
}
