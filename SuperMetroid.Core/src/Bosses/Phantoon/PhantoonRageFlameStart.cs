using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>
/// The start of one flame of Phantoon's Rage burst: its angle and turn.
/// </summary>
internal readonly partial record struct PhantoonRageFlameStart(
    TrigonometryAngle Angle, RotationDirection Turn);
