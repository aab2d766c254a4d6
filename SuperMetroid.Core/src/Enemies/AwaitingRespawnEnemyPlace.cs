#nullable enable

using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// A vacant enemy place that remembers its last spawn so a respawn can come back.
/// </summary>
public sealed partial class AwaitingRespawnEnemyPlace : EnemyPlaceOccupancy
{
    /// <summary>
    /// The last spawn is fixed here for the life of the place, so a respawn always has a placement
    /// to come back to.
    /// </summary>
    public AwaitingRespawnEnemyPlace(RoomEnemyPlacement lastSpawn)
    {
        LastSpawn = Ensure.NotNull(lastSpawn, nameof(lastSpawn));
    }

    public override RoomEnemyPlacement LastSpawn { get; }
}
