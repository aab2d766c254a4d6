namespace SuperMetroid.Core.Audio;

/// <summary>
/// The stops of Samus's looping sound effects, library 1, each keyed in SamusSoundStopKeys.
/// The cartridge command tables name the same sounds otherwise; their names follow, each for the
/// keyed sound at the same place in command order.
/// </summary>
public enum SamusSoundStop
{
    Any,
    Xray,
    WaveSpecialAttack,
    SpinJump,
    ScrewAttack,

    HorizontalShinespark = Any,
    ShinesparkCharging = Xray,
    SpecialPickupFaster = WaveSpecialAttack,
    Grappling = SpinJump,
    GrapplingExtended = ScrewAttack,
}
