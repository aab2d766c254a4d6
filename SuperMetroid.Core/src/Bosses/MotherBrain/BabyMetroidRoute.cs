/*
 * Defines the baby Metroid's route as eight ordered waypoints in room pixels. Each waypoint
 * carries its own acceleration.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>The baby Metroid's waypoint route, starting from its first leg.</summary>
internal static partial class BabyMetroidRoute
{
    /// <summary>
    /// Evaluated on every access, so each read asks FirstOf for a step starting at the first leg.
    /// </summary>
    internal static ListStep<BabyMetroidRouteLeg> FirstLeg => ListStep<BabyMetroidRouteLeg>.FirstOf(BabyMetroidRouteDefinitions.Legs);
}

internal static partial class BabyMetroidRouteDefinitions
{
    /// <summary>
    /// The base acceleration is 1/16 pixel, given as a signed 8.8 fraction.
    /// </summary>
    internal const int AccelerationDivisor = 16;

    /// <summary>
    /// The final three legs drop 16 pixels each while x shifts by 1 pixel. They also halve the
    /// acceleration to 1/32 pixel.
    /// </summary>
    internal static IReadOnlyList<BabyMetroidRouteLeg> Legs { get; } = [
        new(new Position16<RoomPixels>(160, 120), SignedEightEight.FromPixelFraction(1, AccelerationDivisor)),
        new(new Position16<RoomPixels>(304, 122), SignedEightEight.FromPixelFraction(1, AccelerationDivisor)),
        new(new Position16<RoomPixels>(192, 64), SignedEightEight.FromPixelFraction(1, AccelerationDivisor)),
        new(new Position16<RoomPixels>(192, 112), SignedEightEight.FromPixelFraction(1, AccelerationDivisor)),
        new(new Position16<RoomPixels>(224, 128), SignedEightEight.FromPixelFraction(1, AccelerationDivisor)),
        new(new Position16<RoomPixels>(205, 144), SignedEightEight.FromPixelFraction(1, AccelerationDivisor * 2)),
        new(new Position16<RoomPixels>(204, 160), SignedEightEight.FromPixelFraction(1, AccelerationDivisor * 2)),
        new(new Position16<RoomPixels>(203, 176), SignedEightEight.FromPixelFraction(1, AccelerationDivisor * 2)),
    ];
}
