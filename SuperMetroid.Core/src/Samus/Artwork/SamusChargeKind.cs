namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>
/// What a charge pulse charges: the beam, or the pseudo screw attack.
/// </summary>
public enum SamusChargeKind
{
    ChargedBeam,
    PseudoScrew,
    NormalBeam = ChargedBeam,
}
