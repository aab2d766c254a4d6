using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Fx;

/// Tide motion for each liquid tide size: peak height in pixels and the phase
/// step at or below and above the surface.
public static partial class LiquidTideDefinitions
{
    /// <summary>
    /// Small peaks at 8 px and Large at 32 px. Small steps faster in both cases, and each size
    /// steps slower above the surface.
    /// </summary>
    public static IReadOnlyDictionary<LiquidTide, LiquidTideMotion> Motions { get; } =
        new Dictionary<LiquidTide, LiquidTideMotion>
        {
            [LiquidTide.Small] = new(8, RotationAngle.FromStepFraction(9, 8), RotationAngle.FromStepFraction(3, 4)),
            [LiquidTide.Large] = new(32, RotationAngle.FromStepFraction(7, 8), RotationAngle.FromStepFraction(1, 2))
        };
}

public sealed partial record LiquidTideMotion(int PeakPixels, RotationAngle AtOrBelowPhaseDelta,
    RotationAngle AbovePhaseDelta);
