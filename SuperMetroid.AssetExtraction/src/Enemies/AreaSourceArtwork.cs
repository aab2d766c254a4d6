using SuperMetroid.AssetExtraction.Areas.Ceres;
using SuperMetroid.AssetExtraction.Areas.Ceres.Artwork;
using SuperMetroid.AssetExtraction.Areas.Tourian.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>The rendered area artwork the state machine references.</summary>
public sealed partial record AreaSourceArtwork : IStateGraphNode
{
    /// <summary>Ceres' closing door source artwork.</summary>
    public required CeresDoorSourceArtwork CeresDoor { get; init; }

    /// <summary>The closing door's visuals.</summary>
    public CeresDoorVisuals CeresDoorVisual => CeresDoor.Visuals;

    /// <summary>The Tourian statue palettes.</summary>
    public required TourianStatuePalettes TourianStatueColors { get; init; }

    /// <summary>Ceres' escape background tiles.</summary>
    public required CeresEscapeTileArtwork CeresEscapeTiles { get; init; }

    /// <summary>Ceres' escape overlay tilemaps.</summary>
    public required CeresEscapeOverlays CeresEscapeOverlayTilemaps { get; init; }
}
