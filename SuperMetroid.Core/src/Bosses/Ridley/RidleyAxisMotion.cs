using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// Position and velocity along one axis. Being readonly, it changes only through copies.
/// </summary>
internal readonly partial record struct RidleyAxisMotion(
    FixedCoordinate Position,
    SignedEightEight Velocity);
