using System.Collections.Immutable;
using System.Linq;
using System.Runtime.InteropServices;
using SuperMetroid.Core.Frontend.Pause.Artwork;

namespace SuperMetroid.Core.Frontend.Pause;

/// <summary>One label on the equipment page and its
/// restored colour.</summary>
internal readonly partial record struct ShownEquipmentLabel(
    PauseEquipmentLabelId Label,
    PauseEquipmentLabelState State);

/// <summary>The equipment page's frontend presentation: every
/// label with its restored colour, the Hyper Beam flag,
/// the wireframe and the reserve HUD.</summary>
internal sealed partial record ShownEquipmentPage(
    ImmutableArray<ShownEquipmentLabel> Labels,
    bool HyperBeam,
    PauseWireframe Wireframe,
    ShownReserveDisplay? Reserve,
    ShownReserveArrow Arrow)
{
    /// <summary>The page restored from an inventory, in the control
    /// table's order.</summary>
    internal static ShownEquipmentPage Of(
        PauseInventory inventory,
        ShownReserveDisplay? reserve,
        ShownReserveArrow arrow) =>
        new(
            ImmutableCollectionsMarshal.AsImmutableArray(
                PauseEquipmentControls.Upgrades
                    .Select(control => new ShownEquipmentLabel(
                        control.Label, inventory.StateOf(control.Upgrade)))
                    .ToArray()),
            inventory.HyperBeam,
            PauseEquipmentRules.Wireframe(inventory.EquippedItems),
            reserve,
            arrow);

    /// <summary>The page's entry for one label.</summary>
    internal ShownEquipmentLabel Label(PauseEquipmentLabelId label) =>
        Labels.Single(shown => shown.Label == label);
}

/// <summary>
/// Gives each reserve-arrow state a fixed text key, so a key stays the same if its enum member is
/// renamed.
/// </summary>
internal static partial class ShownReserveArrowKeys
{
    /// <summary>
    /// Built once, when the class is first used. Only these three states have keys; a state added
    /// to ShownReserveArrow gets no key until an entry is added here.
    /// </summary>
    internal static InstalledKeys<ShownReserveArrow> Installed { get; } =
        new(new Dictionary<ShownReserveArrow, string?>
        {
            [ShownReserveArrow.NoReserves] = "NoReserves",
            [ShownReserveArrow.Lit] = "Lit",
            [ShownReserveArrow.Dim] = "Dim",
        });
}
