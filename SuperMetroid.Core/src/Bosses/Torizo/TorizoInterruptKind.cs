namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>The conditions under which a walking step breaks off into another animation.</summary>
internal enum TorizoInterruptKind
{
    BombSwipeAtSamusBehind,
    GoldenEyeBeamAtMediumRange,
    GoldenEggsAtLowHealth,
    GoldenStaggerWhenStunned,
}
