using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Chozo;

/// <summary>
/// Unmirrored data for one pose; Read applies the facing to Speed and Hold.X.
/// </summary>
internal readonly partial record struct ChozoCarryPoseDefinition(
    SignedEightEight Speed,
    Offset16<RoomPixels> Hold
);
