namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>
/// Where a charge flare is placed: at the arm cannon's muzzle (for a beam) or at the grapple.
/// </summary>
public enum ChargeFlareSource
{
    Muzzle,
    Grapple,
    Beam = Muzzle,
}
