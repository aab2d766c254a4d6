/*
 * Holds the options screen layout as an immutable record for System.Text.Json: every property is
 * required, so deserializing JSON that lacks one fails, and the JsonPropertyOrder values set the
 * order properties are written in, where only their relative order matters, not the gaps. Record
 * equality compares the dictionary and array members by reference, so two documents read from
 * identical JSON are not equal.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Options.Artwork;

/// <summary>
/// Layout of the options screen. Controller label anchors are character cells;
/// heading and cursor anchors are screen pixels.
/// </summary>
public partial record GameOptionsLayoutDocument : IStateGraphNode
{
    [JsonPropertyOrder(1)]
    public required int Version { get; init; }

    [JsonPropertyOrder(2)]
    public required Dictionary<string, MapPresentationCell[]> Pages { get; init; }

    [JsonPropertyOrder(3)]
    public required Dictionary<string, MapPresentationCell[]> ControllerLabels { get; init; }

    [JsonPropertyOrder(4)]
    public required Dictionary<string, Position16<CharacterCells>> ControllerLabelAnchors { get; init; }

    [JsonPropertyOrder(5)]
    public required GameOptionsLanguageRegionDocument[] LanguageRegions { get; init; }

    [JsonPropertyOrder(6)]
    public required Dictionary<string, GameOptionsToggleVisualDocument> SpecialToggles { get; init; }

    [JsonPropertyOrder(8)]
    public required Dictionary<string, Offset16<ScreenPixels>> HeadingAnchors { get; init; }

    /// <summary>
    /// Two-level lookup: the outer key selects a group of cursor anchors and the inner key selects
    /// one anchor within that group.
    /// </summary>
    [JsonPropertyOrder(9)]
    public required Dictionary<string, Dictionary<string, Offset16<ScreenPixels>>> CursorAnchors { get; init; }

    /// <summary>
    /// The palette numbers and frame duration are stored as given, and nothing here checks their
    /// range.
    /// </summary>
    [JsonPropertyOrder(11)]
    public required int SelectedPalette { get; init; }

    [JsonPropertyOrder(12)]
    public required int UnselectedPalette { get; init; }

    [JsonPropertyOrder(13)]
    public required int CursorPalette { get; init; }

    [JsonPropertyOrder(14)]
    public required int CursorFrameDuration { get; init; }
}
