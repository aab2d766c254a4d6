using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.Cacatac;

sealed partial class CacatacBehavior {
    [StateGraph]
    private readonly partial record struct ApplyCacatacCueContext(
        RoomEnemyOccupant Occupant,
        RoomEnemyPlace Place,
        CacatacEnemyState State,
        CacatacBehavior Owner);
}
