/*
 * Bundles a flare's placement with its projectile sheets, and the required members force
 * initializers to set both.
 */
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.Core.Samus.Projectiles;

public readonly partial record struct ChargeFlareArtwork
{
    public required BeamFlarePlacements Placement { get; init; }
    public required ProjectileDrawArtwork Sheets { get; init; }
}
