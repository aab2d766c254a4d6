namespace SuperMetroid.Core.Frontend.CeresCinematics;

/// <summary>
/// The turning floors of the Ceres cinematics, each a frame of the Ceres floor sheet under its key
/// in CeresFloorShotKeys. The later names are other users' names for the same shots, in order.
/// </summary>
public enum CeresFloorShot
{
    FlightFront,
    FlightRear,
    Station,
    Explosion,
    ZebesApproach,

    Flying = FlightFront,
    RearView = FlightRear,
    Flight = FlightFront,
    AfterFlight = FlightRear,
    StationFalling = Explosion,
    StationFallen = ZebesApproach,
    Waver = FlightFront,
    Static = FlightRear,
    Drooping = Station,
    Standing = Explosion,
    Shell = ZebesApproach,
}
