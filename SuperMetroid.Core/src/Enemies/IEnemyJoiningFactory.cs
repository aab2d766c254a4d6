/*
 * Creates an occupant that joins an encounter. Both type parameters are contravariant, so a
 * factory written for EnemySpawnSettings itself also serves any derived settings type.
 */
namespace SuperMetroid.Core.Enemies;

internal interface IEnemyJoiningFactory<in TEncounter, in TSettings>
    where TSettings : EnemySpawnSettings
    where TEncounter : class
{
    EnemyOccupant CreateJoining(
        RoomEnemyOccupant occupant,
        TSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        TEncounter encounter);
}
