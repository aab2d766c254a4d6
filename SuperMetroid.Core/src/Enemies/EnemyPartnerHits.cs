namespace SuperMetroid.Core.Enemies;

/// <summary>
/// Carries a hit taken by one part of a composite enemy onto its partner, so both freeze and flash
/// together.
/// </summary>
internal static partial class EnemyPartnerHits
{
    /// <summary>
    /// The partner takes over the hit enemy's freeze and hurt flash, each only while the hit enemy
    /// has it, with the time it has left.
    /// </summary>
    internal static void CarryOnto(RoomEnemyPlace hit, RoomEnemyPlace partner)
    {
        Ensure.NotNull(hit, nameof(hit));
        Ensure.NotNull(partner, nameof(partner));
        if (hit.IsFrozen)
        {
            partner.Freeze.Restart(hit.Freeze.UpdatesLeft);
            partner.MarkFrozen();
        }

        if (hit.IsHurt)
        {
            partner.HurtFlash.Restart(hit.HurtFlash.UpdatesLeft);
            partner.MarkHurt();
        }
    }
}
