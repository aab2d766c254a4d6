using global::SuperMetroid.Core.Rooms.LevelData;
using global::SuperMetroid.Core.Samus.Movement;
using global::SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// Pairs whether the drained fall ended on ground with the vertical velocity at impact.
/// </summary>
public readonly partial record struct DrainedSamusMovementResult(
    bool Landed,
    SamusVerticalVelocity ImpactVelocity);
