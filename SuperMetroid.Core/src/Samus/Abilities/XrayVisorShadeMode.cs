namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// The xray visor shade mode: Widening, TornDown, FullBeam.
/// </summary>
public enum XrayVisorShadeMode
{
    Widening,
    TornDown,
    FullBeam,
}
