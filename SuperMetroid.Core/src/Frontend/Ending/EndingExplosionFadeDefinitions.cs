using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// The timing of the floor's flattening while the planet's explosion fades.
/// </summary>
internal static partial class EndingExplosionFadeDefinitions
{
    /// <summary>
    /// The step the floor's zoom changes by per update: one floor pixel per
    /// 64 screen pixels.
    /// </summary>
    public static FloorZoomStep ZoomStep { get; } = FloorZoomStep.FromFloorPixelsPerScreenPixel(1, 64);

    /// <summary>
    /// The number of steps the flattening takes.
    /// </summary>
    public const int Steps = 32;

    /// <summary>
    /// The number of updates the flattened floor holds.
    /// </summary>
    public const int HoldUpdates = 16;
}
