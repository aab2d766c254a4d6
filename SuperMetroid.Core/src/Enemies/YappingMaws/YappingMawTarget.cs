using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.YappingMaws;

/// <summary>
/// Aim is held as a distance along a bearing angle, not as x/y offsets.
/// </summary>
internal readonly partial record struct YappingMawTarget(
    int Distance,
    TrigonometryAngle Bearing
);
