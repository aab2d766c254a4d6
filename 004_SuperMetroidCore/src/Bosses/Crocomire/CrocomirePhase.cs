namespace SuperMetroid.Core.Bosses.Crocomire;

internal enum CrocomirePhase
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
