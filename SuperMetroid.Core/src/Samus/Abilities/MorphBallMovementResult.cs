using global::SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// Landed and HitCeiling are independent flags beside the vertical block result, so both may be
/// false.
/// </summary>
public readonly partial record struct MorphBallMovementResult(
    BlockMoveResult Vertical,
    bool Landed,
    bool HitCeiling);
