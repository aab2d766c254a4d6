namespace SuperMetroid.Core.Enemies.Rios;

internal enum RioAction
{
    BouncingBackToPerch,
    Diving,
    HoveringTowardSamus,
    WaitingForLandingAnimation,
    WaitingForSamus
}
