/*
 * Scales damage to Samus by the equipped suit before it is taken from energy. Gravity divides by 4
 * and takes precedence over Varia, which divides by 2; with neither suit, damage is unchanged.
 * Hurt applies a hit to SamusState through EnergyAfterHit, and ReducePeriodic uses the same
 * divisor on EnergyAmount values.
 */
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Samus;

public static partial class SamusSuitDamage
{
    /// <summary>
    /// Integer division truncates, so 30 damage becomes 15 with Varia and 7 with Gravity.
    /// </summary>
    public static int Reduce(int damage, SamusEquipmentFlags equippedItems) =>
        Ensure.AtLeastZero(damage, nameof(damage)) / Divisor(equippedItems);

    private static int Divisor(SamusEquipmentFlags equippedItems) =>
        equippedItems.HasFlag(SamusEquipmentFlags.GravitySuit)
            ? SamusSuitDamageDefinitions.GravityDivisor
            : equippedItems.HasFlag(SamusEquipmentFlags.VariaSuit)
                ? SamusSuitDamageDefinitions.VariaDivisor
                : 1;
    public static void Hurt(SamusState samus, int damageBeforeSuit)
    {
        Ensure.NotNull(samus, nameof(samus));
        samus.Health = EnergyAfterHit(samus.Health, damageBeforeSuit, samus.EquippedItems);
    }

    internal static int EnergyAfterHit(int energy, int damageBeforeSuit, SamusEquipmentFlags equippedItems)
    {
        int damage = Reduce(damageBeforeSuit, equippedItems);
        // Clamps at zero rather than going negative, so 10 energy hit for 15 leaves 0.
        return energy > damage ? energy - damage : 0;
    }
    public static Compatibility.EnergyAmount ReducePeriodic(
        Compatibility.EnergyAmount damage,
        SamusEquipmentFlags equippedItems)
    {
        // Periodic damage is divided by 4 with Gravity and by 2 with Varia, Gravity winning.
        return equippedItems.HasAny(SamusEquipmentFlags.VariaSuit | SamusEquipmentFlags.GravitySuit)
            ? damage.DividedAsSuitsDivide(Divisor(equippedItems))
            : damage;
    }
}

internal static partial class SamusSuitDamageDefinitions
{
    internal const int GravityDivisor = 4;
    internal const int VariaDivisor = 2;
}
