namespace SuperMetroid.Core.Enemies;

public sealed partial class PlacedRoomEnemyPopulationDefinition : RoomEnemyPopulationDefinition
{
    /// <summary>
    /// Has no setter, so it is fixed once the definition exists.
    /// </summary>
    public int DeathQuota { get; }
}
