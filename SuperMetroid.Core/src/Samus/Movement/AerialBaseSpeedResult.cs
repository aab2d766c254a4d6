namespace SuperMetroid.Core.Samus.Movement;

using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

/// <summary>
/// An aerial base speed, flagged when it reached the maximum.
/// </summary>
public readonly partial record struct AerialBaseSpeedResult(
    UnsignedSixteenSixteen Speed,
    bool ReachedMaximum);
