/*
 * Two internal trail-family groups: Uncharged is 0 and Charged 1.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

internal enum ProjectileTrailFamilyGroup
{
    Uncharged,
    Charged
}
