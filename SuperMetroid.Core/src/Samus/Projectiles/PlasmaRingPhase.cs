/*
 * Three plasma-ring phases valued 0 to 2, with Expanding as the default.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

public enum PlasmaRingPhase
{
    Expanding,
    Contracting,
    FinalExpansion
}
