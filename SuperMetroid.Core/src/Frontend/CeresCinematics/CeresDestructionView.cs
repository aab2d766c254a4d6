namespace SuperMetroid.Core.Frontend.CeresCinematics;

/// <summary>
/// What the Ceres destruction shows: sprites alone before and after the station, the station's or
/// the explosion's turning floor, the Zebes reveal, or the approach to Zebes.
/// </summary>
public enum CeresDestructionView
{
    BeforeStation,
    Station,
    GunshipLeavingExplosion,
    StationCleared,
    ZebesClose,
    ZebesReveal,
    ZebesApproach,
}
