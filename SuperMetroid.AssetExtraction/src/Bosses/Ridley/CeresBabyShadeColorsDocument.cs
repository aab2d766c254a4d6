using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Areas.Ceres;

namespace SuperMetroid.AssetExtraction.Bosses.Ridley;

/// <summary>
/// Indexed colors for every Ceres Baby shade.
/// </summary>
public sealed partial record CeresBabyShadeColorsDocument : IStateGraphNode
{
    /// <summary>Gets the colors displayed by the Baby while resting.</summary>
    public required PaletteRgb5[] Resting
    {
        // Record equality compares these arrays by reference, so two documents holding equal
        // colors in separate arrays are not equal.
        get;
        // Required and init-only, so every document sets all four arrays when built; Of hands back
        // these same arrays, and any shade value outside the four named ones throws.
        init;
    }

    /// <summary>Gets the horizontally squeezed Baby colors.</summary>
    public required PaletteRgb5[] HorizontalSquish
    {
        get;
        init;
    }

    /// <summary>Gets the round Baby colors.</summary>
    public required PaletteRgb5[] Round
    {
        get;
        init;
    }

    /// <summary>Gets the vertically squeezed Baby colors.</summary>
    public required PaletteRgb5[] VerticalSquish
    {
        get;
        init;
    }

    /// <summary>
    /// Gets the indexed colors for one Baby shade.
    /// </summary>
    /// <param name="shade">The requested shade.</param>
    /// <returns>The shade colors.</returns>
    /// <exception cref="ArgumentOutOfRangeException">The shade is undefined.</exception>
    public PaletteRgb5[] Of(CeresBabyShade shade) =>
        shade switch
        {
            CeresBabyShade.Resting => Resting,
            CeresBabyShade.HorizontalSquish => HorizontalSquish,
            CeresBabyShade.Round => Round,
            CeresBabyShade.VerticalSquish => VerticalSquish,
            _ => throw new ArgumentOutOfRangeException(nameof(shade), shade, "Undefined Ceres Baby shade."),
        };
}
