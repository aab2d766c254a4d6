namespace SuperMetroid.Core.Samus.Poses;

/// <summary>
/// Public and implicitly numbered. An unset value reads as Main, and reordering renumbers every
/// later member.
/// </summary>
public enum SamusAnimationSegmentName
{
    Main,
    Cycle,
    Run,
    SlowStride,
    StrideHold,
    RecoilHold,
    RollHold,
    Collapse,
    Fall,
    Landing,
    Held,
    HeldReturn,
    StandUp,
    FailedStand,
    FailedStandEnd,
    Frozen,
    Breathe,
    LowEnergyBreathe,
    FallStart,
    SlowFall,
    FastFall,
    FastFallHeld,
    Aim,
    AimHeld,
    Knockback,
    Recoil,
    Roll,
    SpinStart,
    Spin,
    WallJumpReady,
    Launch,
    OrdinarySpin,
    SpaceJumpSpin,
    ScrewAttackSpin,
    Rise,
    Rising,
    Glow,
    Finish,
    Still,
    Appearance,
    AppearanceHeld
}
