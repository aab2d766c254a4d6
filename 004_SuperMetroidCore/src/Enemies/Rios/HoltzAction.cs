namespace SuperMetroid.Core.Enemies.Rios;

internal enum HoltzAction
{
    Dive,
    ReturnToPerch,
    WaitForAttackOpportunity,
    WaitForLandingAnimation,
    WaitForTakeoffAnimation
}
