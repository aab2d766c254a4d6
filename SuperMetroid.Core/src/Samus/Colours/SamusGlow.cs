namespace SuperMetroid.Core.Samus.Colours;

/// <summary>
/// A glow of Samus's suit; BoostedShine is the stored shine, NormalShine the active shinespark.
/// </summary>
public enum SamusGlow
{
    ChargedBeamPulse,
    PseudoScrewPulse,
    StoredShine,
    ActiveShinespark,
    ScrewAttack,
    SpeedBoosterRising,
    SpeedBoosterBrightest,
    ChargedShotFlash,
    HyperShotGlow,
    HyperBeamCycle,
    CrystalFlashBody,
    CrystalFlashBubble,
    HyperBeamRainbow,
    XrayVisorWidening,
    XrayVisorWidest,
    VisorCycle,
    BoostedShine = StoredShine,
    NormalShine = ActiveShinespark,
}
