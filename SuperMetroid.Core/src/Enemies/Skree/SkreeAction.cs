/*
 * Skree's five actions; AttackReady is 0, the default value.
 */
namespace SuperMetroid.Core.Enemies.Skree;

public enum SkreeAction
{
    AttackReady,
    Burrowing,
    Diving,
    Idling,
    PreparingAttack
}
