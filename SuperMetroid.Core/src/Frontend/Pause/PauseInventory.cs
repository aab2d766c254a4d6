using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend.Pause;

/// <summary>
/// Immutable snapshot of the collected and equipped beams and items that the pause inventory draws.
/// </summary>
[StateGraph]
internal readonly partial record struct PauseInventory(
    SamusBeamFlags CollectedBeams,
    SamusBeamFlags EquippedBeams,
    SamusEquipmentFlags CollectedItems,
    SamusEquipmentFlags EquippedItems,
    bool HyperBeam)
{
    /// <summary>
    /// Collection is checked first, so an upgrade that is equipped but not collected draws Blank.
    /// Only a collected and equipped upgrade is Enabled.
    /// </summary>
    internal PauseEquipmentLabelState StateOf(PauseUpgrade upgrade)
        => upgrade.IsIn(CollectedBeams, CollectedItems)
            ? upgrade.IsIn(EquippedBeams, EquippedItems)
                ? PauseEquipmentLabelState.Enabled
                : PauseEquipmentLabelState.Disabled
            : PauseEquipmentLabelState.Blank;
}
