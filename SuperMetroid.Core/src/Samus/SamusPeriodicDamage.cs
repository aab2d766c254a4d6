/*
 * Collects periodic damage in Pending and applies it to Samus in one step. Accumulate adds to the
 * total, and Clear drops it. Apply either discards the total while time is frozen or applies it
 * after suit reduction. Every path except the throw resets Pending to its default.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Samus.Poses;

namespace SuperMetroid.Core.Samus;

public sealed partial class SamusPeriodicDamage
{
    internal EnergyAmount Pending { get; set; }

    public void Accumulate(EnergyAmount damage)
    {
        Pending += damage;
    }

    public void Apply(SamusState samus, bool timeIsFrozen)
    {
        Ensure.NotNull(samus, nameof(samus));

        // Frozen time discards the damage gathered so far rather than deferring it.
        if (timeIsFrozen)
        {
            Pending = default;
            return;
        }

        EnergyAmount reducedDamage = SamusSuitDamage.ReducePeriodic(Pending, samus.EquippedItems);

        if (WrappingCounter.ReadsBelowZero(reducedDamage.WholeEnergy))
        {
            throw new InvalidDataException("Periodic whole damage grew so large that the game reads it as below zero and crashes.");
        }

        samus.TakeFractionalEnergyDamage(reducedDamage);
        Pending = default;
    }

    internal void Clear()
    {
        Pending = default;
    }
}
