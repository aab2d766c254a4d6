/*
 * Fixed tuning values for enemy collisions: contact damage dealt by Samus's movement attacks,
 * enemy freeze lengths, and invincibility, flash and knockback lengths, counted in updates where
 * the name says so.
 */
namespace SuperMetroid.Core.Enemies;

using SuperMetroid.Core.Progression;

internal static partial class EnemyCollisionDefinitions
{
    internal const int SpeedBoosterContactDamage = 500;
    internal const int ShinesparkContactDamage = 300;
    internal const int ScrewAttackContactDamage = 2000;
    internal const int PseudoScrewContactDamage = 200;
    internal const int NorfairFreezeUpdates = 300;
    internal const int FreezeUpdates = 400;

    /// <summary>
    /// Only Norfair has an entry, which maps to NorfairFreezeUpdates (300 rather than
    /// FreezeUpdates' 400), so a lookup for any other area finds no key.
    /// </summary>
    internal static readonly IReadOnlyDictionary<AreaId, int> FreezeUpdatesByArea = new Dictionary<AreaId, int>
    {
        [AreaId.Norfair] = NorfairFreezeUpdates,
    };

    internal const int FreezeInvincibilityUpdates = 10;
    internal const int PowerBombInvincibilityUpdates = 48;
    internal const int WeaponHurtFlashExtension = 8;
    internal const int HurtStateMinimumFlashUpdates = 8;
    internal const int SamusTouchInvincibilityUpdates = 96;
    internal const int SamusProjectileHitInvincibilityUpdates = 96;
    internal const int SamusStandingBias = 3;
    internal const int SamusTouchKnockbackUpdates = 5;
    internal const int PlasmaShotInvincibilityUpdates = 16;
}
