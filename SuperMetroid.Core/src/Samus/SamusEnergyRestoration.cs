/*
 * Adds energy to health, spilling any excess into reserve energy capped at its maximum, then
 * clamps health to maximum.
 */
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Samus;

/// <summary>Applies restored Samus energy without allowing the counter to wrap.</summary>
public static partial class SamusEnergyRestoration
{
    public static void Restore(SamusState samus, int amount)
    {
        Ensure.NotNull(samus);

        int energy = samus.Health + amount;
        samus.Health = energy;
        // Below maximum the raw sum is kept and the reserve is untouched.
        if (energy < samus.MaxHealth)
        {
            return;
        }

        // Example: health 90 of 99 plus 20 gives 110, so 11 spills and a reserve of 0 becomes 11.
        int reserve = samus.ReserveEnergy + energy - samus.MaxHealth;
        if (reserve >= samus.MaxReserveEnergy)
        {
            reserve = samus.MaxReserveEnergy;
        }
        samus.ReserveEnergy = reserve;
        // Any reserve energy with no tank mode set switches the mode to Auto.
        if (reserve != 0 && samus.ReserveTankMode == ReserveTankMode.None)
        {
            samus.ReserveTankMode = ReserveTankMode.Auto;
        }
        samus.Health = samus.MaxHealth;
    }
}
