/*
 * Holds damage amounts for lava and acid, built from the fractions 1/2 and 3/2, and an energy
 * threshold for the damage sound. The class is registered in the state graph by name only.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Samus.Movement;

internal static partial class SamusLiquidDamageDefinitions
{
	internal static readonly EnergyAmount Lava = EnergyAmount.FromEnergyFraction(1, 2);
	internal static readonly EnergyAmount Acid = EnergyAmount.FromEnergyFraction(3, 2);
	internal const int DamageSoundLeastEnergy = 71;

	// Registers this type and the types its state refers to.
	internal static void __StateRegister(IStateGraphRegistry __registry)
    {
	    // Only a name is registered, with no fields or catalog members, after a first successful
	    // `Begin`.
	    if (!__registry.Begin(typeof(SuperMetroid.Core.Samus.Movement.SamusLiquidDamageDefinitions))) return;
	        __registry.Name(typeof(SamusLiquidDamageDefinitions), new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusLiquidDamageDefinitions"));
	    }
}
