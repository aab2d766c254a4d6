/*
 * Marks an enemy place as held by an occupant. The place's last spawn is that occupant's spawn.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies;

public sealed partial class OccupiedEnemyPlace : EnemyPlaceOccupancy
{
    public OccupiedEnemyPlace(RoomEnemyOccupant occupant) => Occupant = Ensure.NotNull(occupant);
    public RoomEnemyOccupant Occupant { get; }
    public override RoomEnemyPlacement LastSpawn => Occupant.Spawn;
}
