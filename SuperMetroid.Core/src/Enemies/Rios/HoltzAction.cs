/*
 * Holtz's five actions; Dive is 0, the default value.
 */
namespace SuperMetroid.Core.Enemies.Rios;

public enum HoltzAction
{
    Dive,
    ReturnToPerch,
    WaitForAttackOpportunity,
    WaitForLandingAnimation,
    WaitForTakeoffAnimation
}
