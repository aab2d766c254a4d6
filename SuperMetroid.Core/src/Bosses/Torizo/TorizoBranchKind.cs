namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>The branches a walking step may take, each to the animation TorizoBranches.Target picks.</summary>
internal enum TorizoBranchKind
{
    BombJumpBackFromSamusInFront,
    GoldenJumpBackFromSamusInFront,
    GoldenLeapAtDistantSamus,
    GoldenSitOnSamusMorphedBehind,
}
