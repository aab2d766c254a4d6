using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Hud;

/// <summary>
/// The values the HUD shows: energy, ammunition, equipment, the selected item and the reserve.
/// </summary>
public readonly partial record struct HudSnapshot(
    int Health,
    int MaxHealth,
    int Missiles,
    int MaxMissiles,
    int SuperMissiles,
    int MaxSuperMissiles,
    int PowerBombs,
    int MaxPowerBombs,
    SamusEquipmentFlags EquippedItems,
    HudItem SelectedItem,
    int ReserveHealth,
    ReserveTankMode ReserveMode)
{
    /// <summary>A new game's HUD: 99 energy of 99, no ammunition, no equipment, the beam selected, no reserve.</summary>
    public static HudSnapshot NewGame => new(99, 99, 0, 0, 0, 0, 0, 0, default, HudItem.Beam, 0, ReserveTankMode.None);

    /// <summary>The values of Samus as they stand.</summary>
    public static HudSnapshot Of(SamusState samus) => new(
        samus.Health, samus.MaxHealth,
        samus.Missiles, samus.MaxMissiles,
        samus.SuperMissiles, samus.MaxSuperMissiles,
        samus.PowerBombs, samus.MaxPowerBombs,
        samus.EquippedItems, samus.SelectedHudItem,
        samus.ReserveEnergy, samus.ReserveTankMode);
}
