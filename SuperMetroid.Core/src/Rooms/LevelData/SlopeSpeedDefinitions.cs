using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>
/// Fractional horizontal pixel shares for each canonical slope family.
/// </summary>
public static partial class SlopeSpeedDefinitions
{
    /// <summary>
    /// Full pixel-unit speed preserved by square and profile slopes.
    /// </summary>
    internal static SpeedShare Unscaled { get; } = SpeedShare.Whole;

    /// <summary>
    /// Reduced horizontal speed used by descending 4-pixel and 2-pixel stairs.
    /// </summary>
    internal static SpeedShare DescendingStairs { get; } = SpeedShare.Of(11, 16);

    /// <summary>
    /// Reduced horizontal speed used by one-pixel-rise slope families.
    /// </summary>
    internal static SpeedShare UnitRise { get; } = SpeedShare.Of(3, 4);

    /// <summary>
    /// Reduced horizontal speed used by half-pixel-rise slope families.
    /// </summary>
    internal static SpeedShare HalfRise { get; } = SpeedShare.Of(27, 32);

    /// <summary>
    /// Reduced horizontal speed used by one-third-pixel-rise slope families.
    /// </summary>
    internal static SpeedShare ThirdRise { get; } = SpeedShare.Of(15, 16);

    /// <summary>
    /// Reduced horizontal speed used by double-source-rise slope families.
    /// </summary>
    internal static SpeedShare DoubleRise { get; } = SpeedShare.Of(1, 2);

    /// <summary>
    /// Reduced horizontal speed used by triple-source-rise slope families.
    /// </summary>
    internal static SpeedShare TripleRise { get; } = SpeedShare.Of(5, 16);
}
