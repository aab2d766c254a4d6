using System.Collections.Immutable;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Chozo;

/// <summary>
/// One leg set of a walking statue, passing through lift, stride and plant.
/// </summary>
internal sealed partial record ChozoStatueLeg(
    EnemyFrameId Lifting,
    EnemyFrameId Striding,
    EnemyFrameId Planting,
    EnemyFrameId Planted) : IStateGraphNode
{
    /// <summary>The near legs of the Wrecked Ship statue.</summary>
    internal static ChozoStatueLeg WreckedShipNear { get; } = new(
        EnemyFrameId.ChozoStatueWreckedShipWalkingNearLegLifting,
        EnemyFrameId.ChozoStatueWreckedShipWalkingNearLegStriding,
        EnemyFrameId.ChozoStatueWreckedShipWalkingNearLegPlanting,
        EnemyFrameId.ChozoStatueWreckedShipWalkingNearLegPlanted);

    /// <summary>The far legs of the Wrecked Ship statue.</summary>
    internal static ChozoStatueLeg WreckedShipFar { get; } = new(
        EnemyFrameId.ChozoStatueWreckedShipWalkingFarLegLifting,
        EnemyFrameId.ChozoStatueWreckedShipWalkingFarLegStriding,
        EnemyFrameId.ChozoStatueWreckedShipWalkingFarLegPlanting,
        EnemyFrameId.ChozoStatueWreckedShipWalkingFarLegPlanted);
}
