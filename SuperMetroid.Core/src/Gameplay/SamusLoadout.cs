/*
 * Immutable loadout record holding Samus's equipment flags, collected and equipped beams, energy,
 * reserve energy and its mode, the three ammunition counts and an every-location flag. All ten
 * properties are required, so every object initializer must set each one.
 */
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Gameplay;

[StateGraph]
public sealed partial record SamusLoadout
{
    [StateGraph(0)]
    public required SamusEquipmentFlags Equipment { get; init; }
    [StateGraph(1)]
    public required SamusBeamFlags CollectedBeams { get; init; }
    /// <summary>
    /// Nothing here ties EquippedBeams to CollectedBeams, so a loadout can equip beams it has not
    /// collected.
    /// </summary>
    [StateGraph(2)]
    public required SamusBeamFlags EquippedBeams { get; init; }
    /// <summary>
    /// Each of the five counts passes its value through Ensure.AtLeastZero before storing it.
    /// </summary>
    [StateGraph(3)]
    public required int Energy { get; init => field = Ensure.AtLeastZero(value, nameof(value)); }
    [StateGraph(4)]
    public required int ReserveEnergy { get; init => field = Ensure.AtLeastZero(value, nameof(value)); }
    [StateGraph(5)]
    public required ReserveTankMode ReserveTankMode { get; init; }
    [StateGraph(6)]
    public required int Missiles { get; init => field = Ensure.AtLeastZero(value, nameof(value)); }
    [StateGraph(7)]
    public required int SuperMissiles { get; init => field = Ensure.AtLeastZero(value, nameof(value)); }
    [StateGraph(8)]
    public required int PowerBombs { get; init => field = Ensure.AtLeastZero(value, nameof(value)); }
    [StateGraph(9)]
    public required bool CollectsEveryItemLocation { get; init; }
}
