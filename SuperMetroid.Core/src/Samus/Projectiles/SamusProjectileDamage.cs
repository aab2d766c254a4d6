/*
 * Returns a projectile kind's starting damage by reading the Damage member of its StartingDamage
 * entry.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

[StateGraph("SuperMetroid.Core.Samus.Projectiles.SamusProjectileDamage")]
internal static partial class SamusProjectileDamage
{
    internal static int Read(
        SamusProjectileKind kind
    ) => SamusProjectileDamageDefinitions.StartingDamage[kind].Damage;
}
