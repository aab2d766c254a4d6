namespace SuperMetroid.Core.Enemies.NoobTube;

/// <summary>
/// This entity holds no state of its own, so restore rebuilds it from these three arguments.
/// </summary>
[StateGraph(RestoreArguments = ["occupant", "place", "common"])]
internal sealed partial class NoobTubeCrackEntity(
    RoomEnemyOccupant occupant,
    RoomEnemyPlace place,
    EnemyCommonParticipation common) : CommonParticipationEnemyEntity(occupant, place, common);
