/*
 * Names enemy processing lists; Prepared is the zero default.
 */
namespace SuperMetroid.Core.Enemies;

public enum EnemyProcessingList
{
    Prepared,
    Single,
    Unprepared
}
