using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.Ridley;

using SuperMetroid.Core;

/// <summary>
/// The four-wave chain's carried remainder (Oblaria.asm's <c>AI_651EF3</c>'s decrement;
/// PLM $D7F8's parameter) — zero on the final wave. It is projectile state: the elder died
/// before its wave finished, the afterburn was never the elder's to carry, and
/// <see cref="EnemyProjectileCatalog"/>'s leaving interface is where the damage falls.
/// </summary>
internal sealed partial class RidleyAfterburnChainState(int remaining) : EnemyProjectileState
{
    /// <summary>
    /// The constructor argument goes through the same check as the setter, so neither path skips
    /// it. Zero is allowed and marks the final wave.
    /// </summary>
    private int remaining = Ensure.AtLeastZero(remaining);

    internal int Remaining
    {
        get => remaining;
        // Each decrement is checked again, so a wave stepping past zero cannot leave the count
        // negative.
        set => remaining = Ensure.AtLeastZero(value);
    }
}
