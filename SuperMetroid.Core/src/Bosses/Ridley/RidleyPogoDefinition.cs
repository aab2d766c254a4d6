using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// The vertical motion of Ridley's pogo: a starting velocity and the
/// accelerations applied while moving up and while moving down.
/// </summary>
[StateGraph]
public readonly partial record struct RidleyPogoDefinition(
    PixelVelocity<RoomPixels> Velocity,
    SignedEightEight UpwardAcceleration,
    SignedEightEight DownwardAcceleration);
