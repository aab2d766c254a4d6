using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// Groups the installed projectile artwork sets; hit bursts reuse the projectile sprite set type.
/// </summary>
public sealed partial record ProjectileCompositions(
    InstalledProjectileSprites Sprites,
    ChargeFlareSprites Flares,
    InstalledProjectileTrails Trails,
    InstalledGrappleSprites Grapple,
    InstalledProjectileSprites HitBursts);
