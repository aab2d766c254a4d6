using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The offscreen point a shot launches from: the held point's own fractions with the launch's whole pixels.
/// </summary>
internal static partial class YardShotLaunchFractions
{
    /// <summary>
    /// The launch point.
    /// </summary>
    internal static FixedVector<RoomPixels> Launched(FixedVector<RoomPixels> held, Offset16<RoomPixels> launch) => held.WithWhole(launch);
}
