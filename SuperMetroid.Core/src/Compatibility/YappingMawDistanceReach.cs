using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Whether a bend measures its rooms along one axis alone.
/// </summary>
/// <remarks>Short distances are measured through a product; distances from 255 pixels on are measured along the axis alone.</remarks>
public static partial class YappingMawDistanceReach
{
    /// <summary>
    /// The shortest axis distance measured along the axis alone instead of through the product, pixels.
    /// </summary>
    private const int ShortProductReach = 255;

    /// <summary>
    /// Whether the bend measures along the axis alone, the distance <paramref name="axisDistance" /> being 255 or more pixels.
    /// </summary>
    public static bool MeasuresByAxisAlone(int axisDistance) => Ensure.AtLeastZero(axisDistance, nameof(axisDistance)) >= ShortProductReach;
}
