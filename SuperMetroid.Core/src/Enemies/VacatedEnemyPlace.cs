using SuperMetroid.Core;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// Occupancy result when the occupant is gone and nothing claims the vacated
/// room-listed position — the respawn primitive, meaningful for sleep/wake
/// enemies and faithfully impossible for rinkas.
/// </summary>
public sealed partial class VacatedEnemyPlace : EnemyPlaceOccupancy
{
    public VacatedEnemyPlace(RoomEnemyPlacement lastSpawn)
    {
        LastSpawn = Ensure.NotNull(lastSpawn, nameof(lastSpawn));
    }

    /// <summary>
    /// This keeps the placement of the departed occupant as the respawn source. It is never null.
    /// </summary>
    public override RoomEnemyPlacement LastSpawn { get; }
}
