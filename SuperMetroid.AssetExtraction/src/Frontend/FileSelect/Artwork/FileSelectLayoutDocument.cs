using System.Collections.Generic;
using System.Text.Json.Serialization;

using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.FileSelect.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork;

/// <summary>
/// serialisable runtime coordinate carrier for partitioned file-select frontend artwork.
/// </summary>
public sealed partial record FileSelectLayoutDocument
{
    /// <summary>
    /// supported runtime JSON contract version.
    /// </summary>
    [JsonPropertyOrder(1)]
    public required int Version { get; init; }

    /// <summary>
    /// main-tilemap small or big save-panel origins keyed by canonical owner member.
    /// </summary>
    [JsonPropertyOrder(6)]
    public required Dictionary<string, FileSelectSlotFieldDocument> MainSlots { get; init; }

    /// <summary>
    /// persistent save-data small or big save-panel origins keyed by canonical owner member.
    /// </summary>
    [JsonPropertyOrder(7)]
    public required Dictionary<string, FileSelectSlotFieldDocument> DataSlots { get; init; }

    /// <summary>
    /// gold square origins around existing and new save-panel corners.
    /// </summary>
    [JsonPropertyOrder(9)]
    public required Dictionary<string, Offset16<ScreenPixels>> BorderAnchors { get; init; }

    /// <summary>
    /// option-vertex cursor lane beside the main-select font row.
    /// </summary>
    [JsonPropertyOrder(10)]
    public required Dictionary<string, Offset16<ScreenPixels>> MainCursorAnchors { get; init; }

    /// <summary>
    /// option-vertex cursor lane beside the data-select font row.
    /// </summary>
    [JsonPropertyOrder(11)]
    public required Dictionary<string, Offset16<ScreenPixels>> DataCursorAnchors { get; init; }

    /// <summary>
    /// inline erase/copy/first-option confirmation arrows.
    /// </summary>
    [JsonPropertyOrder(12)]
    public required Dictionary<string, Offset16<ScreenPixels>> ConfirmationCursorAnchors { get; init; }

    /// <summary>
    /// power-suit helmet anchors keyed by <c>Main_Row{index}</c> or <c>Data_{slot}</c>.
    /// </summary>
    [JsonPropertyOrder(13)]
    public required Dictionary<string, Offset16<ScreenPixels>> HelmetAnchors { get; init; }

    /// <summary>
    /// dynamic sprite-plane anchors independent of the main-select font row.
    /// </summary>
    [JsonPropertyOrder(14)]
    public required Dictionary<string, Position16<PlanePixels>> DynamicAnchors { get; init; }

    /// <summary>
    /// authored shared cursor-frame duration used by instantiation graph construction.
    /// </summary>
    [JsonPropertyOrder(16)]
    public required int CursorFrameDuration { get; init; }

    /// <summary>
    /// authored shared helmet-frame duration used by instantiation graph construction.
    /// </summary>
    [JsonPropertyOrder(17)]
    public required int HelmetFrameDuration { get; init; }
}
