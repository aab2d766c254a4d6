using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Areas.Ceres;

/// <summary>Stored form of the Ceres hatch colours: its normal and escape colours and the steps of
/// its glow.</summary>
public sealed partial record CeresDoorVisualDocument
{
    public required int Version { get; init; }

    public required PaletteRgb5[] Normal { get; init; }

    public required PaletteRgb5[] Escape { get; init; }

    public required PaletteRgb5[][] Animation { get; init; }
}
