/*
 * Rio's five actions; BouncingBackToPerch is 0, so default picks it.
 */
namespace SuperMetroid.Core.Enemies.Rios;

public enum RioAction
{
    BouncingBackToPerch,
    Diving,
    HoveringTowardSamus,
    WaitingForLandingAnimation,
    WaitingForSamus
}
