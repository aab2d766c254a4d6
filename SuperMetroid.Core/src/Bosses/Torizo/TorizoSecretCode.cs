using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>Loadout granted by a Chozo secret code.</summary>
[StateGraph]
internal sealed partial record TorizoSecretCode(
    GameplayAction Chord,
    int Energy,
    int ReserveEnergy,
    int Missiles,
    int SuperMissiles,
    int PowerBombs,
    SamusEquipmentFlags Items,
    SamusBeamFlags Beams)
{
    /// <summary>Sets every ability and resource meter, and its maximum, to the code's values.</summary>
    internal void GrantTo(SamusState samus)
    {
        Ensure.NotNull(samus);
        // Each chained assignment sets the maximum first and gives the current value the same
        // number, so every meter starts full.
        samus.Health = samus.MaxHealth = Energy;
        samus.ReserveEnergy = samus.MaxReserveEnergy = ReserveEnergy;
        samus.Missiles = samus.MaxMissiles = Missiles;
        samus.SuperMissiles = samus.MaxSuperMissiles = SuperMissiles;
        samus.PowerBombs = samus.MaxPowerBombs = PowerBombs;
        // Flags are replaced, not merged, so earlier pickups the code omits are lost.
        samus.EquippedItems = samus.CollectedItems = Items;
        samus.EquippedBeams = samus.CollectedBeams = Beams;
    }
}
