using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>Fixed content of the escape acid rise: risen block footprint, trigger point, rise speed.</summary>
internal static partial class EscapeAcidRiseObjectDefinitions
{
    internal const int BlockX = 16;
    internal const int BlockY = 16;
    internal const int RiseDelay = 16;

    internal static SamusTriggerPoint TriggerPoint { get; } = new(new Position16<RoomPixels>(240, 1344));

    /// <summary>
    /// -13/32 is about 0.41 pixel; the negative sign moves toward smaller Y, so the acid rises.
    /// </summary>
    internal static SignedEightEight RiseSpeed { get; } = SignedEightEight.FromPixelFraction(-13, 32);
}
