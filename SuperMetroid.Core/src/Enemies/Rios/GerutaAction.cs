/*
 * Geruta's five actions, alphabetical; Dive is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.Rios;

public enum GerutaAction
{
    Dive,
    FinishLanding,
    ReturnToPerch,
    WaitForAttackOpportunity,
    WaitForTakeoffAnimation
}
