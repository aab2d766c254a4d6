using System.Collections.Immutable;
using SuperMetroid.Core.Frontend.Pause.Artwork;

namespace SuperMetroid.Core.Frontend.Pause;

/// <summary>One upgrade box on the equipment page, with the
/// upgrade it stands for and its label.</summary>
public sealed partial class PauseUpgradeControl : PauseEquipmentControl
{
    /// <summary>
    /// Internal, so boxes are built only inside this assembly.
    /// </summary>
    internal PauseUpgradeControl(
        PauseEquipmentCategory category,
        string anchor,
        PauseUpgrade upgrade,
        PauseEquipmentLabelId label) : base(category, anchor)
    {
        Upgrade = upgrade;
        Label = label;
    }

    /// <summary>
    /// Looked up in the inventory to choose this box's label colour.
    /// </summary>
    public PauseUpgrade Upgrade { get; }

    public PauseEquipmentLabelId Label { get; }
}
