using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Fx;

/// <summary>
/// How a kind of quicksand's surface moves Samus while she stands on it.
/// </summary>
public readonly partial record struct QuicksandSurfacePhysics(
    SignedSixteenSixteen MovingDisplacement,
    SignedSixteenSixteen StationaryDisplacement,
    SignedSixteenSixteen UpwardSpeedLimit);
