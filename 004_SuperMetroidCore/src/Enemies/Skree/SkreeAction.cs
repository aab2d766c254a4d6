namespace SuperMetroid.Core.Enemies.Skree;

internal enum SkreeAction
{
    AttackReady,
    Burrowing,
    Diving,
    Idling,
    PreparingAttack
}
