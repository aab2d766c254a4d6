/*
 * Builds an EnemyOccupant from an occupant, its place and its common participation.
 */
namespace SuperMetroid.Core.Enemies;

internal interface IEnemyBuild
{
    EnemyOccupant Create(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common);
}
