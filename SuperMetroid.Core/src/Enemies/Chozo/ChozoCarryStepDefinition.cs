using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Chozo;

/// <summary>
/// Read's result: velocity and held-player offset, both already mirrored to the facing.
/// </summary>
public readonly partial record struct ChozoCarryStepDefinition(
    SignedEightEight Velocity,
    Offset16<RoomPixels> SamusOffset
);
