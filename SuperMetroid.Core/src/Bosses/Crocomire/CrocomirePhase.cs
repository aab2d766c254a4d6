/*
 * The public set of Crocomire fight phases, from dormancy through charges, steps, attacks and
 * waits for damage.
 */
namespace SuperMetroid.Core.Bosses.Crocomire;

public enum CrocomirePhase
{
    BackingOffSpikeWall,
    Dormant,
    NearSpikeWallCharge,
    PowerBombCharge,
    ProjectileAttack,
    SteppingBack,
    SteppingForward,
    WaitingForFirstDamage,
    WaitingForSecondDamage
}
