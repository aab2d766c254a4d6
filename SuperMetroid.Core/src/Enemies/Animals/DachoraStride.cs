using System.Collections.Generic;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Animals;

/// <summary>
/// The six leg poses of one Dachora stride facing a direction, in
/// <see cref="Poses"/> order. There are three poses for the far leg and three
/// for the near leg: back, passing and reaching.
/// </summary>
internal sealed partial record DachoraStride(
    EnemyFrameId FarLegBack,
    EnemyFrameId FarLegPassing,
    EnemyFrameId FarLegReaching,
    EnemyFrameId NearLegBack,
    EnemyFrameId NearLegPassing,
    EnemyFrameId NearLegReaching)
{
    /// <summary>
    /// Builds a new six-entry list on every read. Callers pair entries with DachoraStridePace
    /// values by index, so this order must match that record's parameter order: index 0 is
    /// FarLegBack and index 3 is NearLegBack. Reordering either record silently mismatches poses
    /// and paces.
    /// </summary>
    internal IReadOnlyList<EnemyFrameId> Poses =>
        [FarLegBack, FarLegPassing, FarLegReaching,
         NearLegBack, NearLegPassing, NearLegReaching];

    /// <summary>The stride a Dachora uses while running left.</summary>
    internal static DachoraStride Left { get; } = new(
        EnemyFrameId.DachoraRunningLeftFarLegBack, EnemyFrameId.DachoraRunningLeftFarLegPassing, EnemyFrameId.DachoraRunningLeftFarLegReaching,
        EnemyFrameId.DachoraRunningLeftNearLegBack, EnemyFrameId.DachoraRunningLeftNearLegPassing, EnemyFrameId.DachoraRunningLeftNearLegReaching);

    /// <summary>The stride a Dachora uses while running right.</summary>
    internal static DachoraStride Right { get; } = new(
        EnemyFrameId.DachoraRunningRightFarLegBack, EnemyFrameId.DachoraRunningRightFarLegPassing, EnemyFrameId.DachoraRunningRightFarLegReaching,
        EnemyFrameId.DachoraRunningRightNearLegBack, EnemyFrameId.DachoraRunningRightNearLegPassing, EnemyFrameId.DachoraRunningRightNearLegReaching);
}
