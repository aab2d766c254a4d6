namespace SuperMetroid.Core.Enemies.Rios;

internal enum GerutaAction
{
    Dive,
    FinishLanding,
    ReturnToPerch,
    WaitForAttackOpportunity,
    WaitForTakeoffAnimation
}
