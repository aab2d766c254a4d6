namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// The samus suit pickup stage: LightBeamAppears, UniformWidening, CurvedWidening, RevealSuit, LightBeamShrinks, LightBeamDissipates, Finish.
/// </summary>
public enum SamusSuitPickupStage
{
    LightBeamAppears,
    UniformWidening,
    CurvedWidening,
    RevealSuit,
    LightBeamShrinks,
    LightBeamDissipates,
    Finish,
}
