namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// The xray beam phase: NoBeam, Widening, Full, Closing, Finish.
/// </summary>
public enum XrayBeamPhase
{
    NoBeam,
    Widening,
    Full,
    Closing,
    Finish,
}
