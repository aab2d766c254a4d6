namespace SuperMetroid.Core.Frontend.Pause;

/// <summary>
/// The reserve-tank page's live control, anchored on one reserve screen.
/// The refill animation's pacing is the
/// <see cref="PauseReserveEnergyDefinitions"/> standing data.
/// </summary>
public sealed partial class PauseReserveControl : PauseEquipmentControl
{
    /// <summary>
    /// Creates a control anchored on one reserve screen.
    /// </summary>
    internal PauseReserveControl(string anchor)
        : base(PauseEquipmentCategory.Reserves, anchor) { }
}
