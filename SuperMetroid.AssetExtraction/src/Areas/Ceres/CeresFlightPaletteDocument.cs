using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Areas.Ceres;

/// <summary>State graph for bundled Ceres flight palettes.</summary>
public sealed partial record CeresFlightPaletteDocument : IStateGraphNode
{
    /// <summary>Gets the schema document version.</summary>
    public required int Version { get; init; }

    /// <summary>Gets palette colours in hardware order beginning at palette index zero.</summary>
    public required PaletteRgb5[] Colors { get; init; }
}
