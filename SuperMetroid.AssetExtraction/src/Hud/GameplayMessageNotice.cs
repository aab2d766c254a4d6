namespace SuperMetroid.AssetExtraction.Hud;

using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

/// <summary>One self-contained gameplay notice.</summary>
public sealed partial record GameplayMessageNotice : IStateGraphNode
{
    /// <summary>Number of rows in the notice.</summary>
    public required int RowCount { get; init; }

    /// <summary>Tilemap before any text or selection is written.</summary>
    public required BackgroundTile[] Template { get; init; }

    /// <summary>Text regions of the notice.</summary>
    public required GameplayMessageTextRegion[] Text { get; init; }

    /// <summary>Selection tiles for a positive answer, when present.</summary>
    public BackgroundTile[]? YesSelection { get; init; }

    /// <summary>Selection tiles for a negative answer, when present.</summary>
    public BackgroundTile[]? NoSelection { get; init; }
}
