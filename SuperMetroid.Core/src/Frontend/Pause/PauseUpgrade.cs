using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Frontend.Pause;

/// <summary>
/// A page's toggleable upgrade — one beam or one item, the bits its page's
/// selection reads and writes.
/// </summary>
public abstract partial record PauseUpgrade
{
    /// <summary>
    /// Only types in this assembly can derive, so every upgrade kind is declared within it; as
    /// records, two upgrades with equal members compare equal.
    /// </summary>
    private protected PauseUpgrade() { }

    /// <summary>
    /// Whether <paramref name="beams"/> and <paramref name="items"/> hold the
    /// upgrade.
    /// </summary>
    public abstract bool IsIn(SamusBeamFlags beams, SamusEquipmentFlags items);

    /// <summary>
    /// <paramref name="beams"/> with the upgrade added.
    /// </summary>
    public abstract SamusBeamFlags AddedTo(SamusBeamFlags beams);

    /// <summary>
    /// <paramref name="items"/> with the upgrade added.
    /// </summary>
    public abstract SamusEquipmentFlags AddedTo(SamusEquipmentFlags items);

    /// <summary>
    /// The behavior applied to <paramref name="samus"/> when the upgrade is
    /// toggled while equipped.
    /// </summary>
    internal abstract void ToggleEquipped(SamusState samus);
}
