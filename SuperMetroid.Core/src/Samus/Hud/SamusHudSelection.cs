using System.IO;
using SuperMetroid.Core.Progression;
#nullable restore
namespace SuperMetroid.Core.Samus.Hud;

/// <summary>
/// Owns HandleHudSelection and the HUD items' availability gates.
/// </summary>
#nullable restore
internal static partial class SamusHudSelection
{
    #nullable disable
    /// <summary>
    /// HandleHudSelection: a new cancel press selects the beam; a new select press advances
    /// to the next available HUD item.
    /// </summary>
    public static HudSelectionOutcome HandleHudSelection(
        SamusState samus,
        SuperMetroid.Core.Input.GameplayAction controllerInput,
        SuperMetroid.Core.Input.GameplayAction controllerNewInput)
    {
        // Set before either branch runs, so the outcome is true for any new select or cancel
        // press.
        bool itemSelectionTookEffect = (controllerNewInput & (
            SuperMetroid.Core.Input.GameplayAction.ItemSelect |
            SuperMetroid.Core.Input.GameplayAction.ItemCancel)) != 0;

        // Cancel is checked first, so when both are newly pressed the beam is chosen and select is
        // ignored for this call.
        if ((controllerNewInput & SuperMetroid.Core.Input.GameplayAction.ItemCancel) != 0)
        {
            samus.SelectBeam();
            return new HudSelectionOutcome(itemSelectionTookEffect);
        }

        if ((controllerNewInput & SuperMetroid.Core.Input.GameplayAction.ItemSelect) != 0)
        {
            // Advances at least once even if the current item is available. Beam is always
            // available, so the loop stops once Next reaches it.
            do
            {
                samus.SelectedHudItem = HudItems.Next(samus.SelectedHudItem);
            }
            while (!IsHudItemAvailable(samus, samus.SelectedHudItem));

            // Uses held input rather than new presses, so a cancel held from earlier still counts.
            SuperMetroid.Core.Input.GameplayAction heldBits = controllerInput
                & SuperMetroid.Core.Input.GameplayAction.ItemCancel;
            // then if held cancel and not beam: remember the held-cancel item; otherwise clear it.
            samus.AutoCancelledItem =
                heldBits != 0 && samus.SelectedHudItem != HudItem.Beam
                    ? samus.SelectedHudItem
                    : null;
            return new HudSelectionOutcome(itemSelectionTookEffect);
        }

        return new HudSelectionOutcome(itemSelectionTookEffect);
    }
    #nullable restore

    /// <summary>
    /// Selects the beam when an item was remembered by the held cancel.
    /// </summary>
    internal static void ReturnAutoCancelledItem(SamusState samus)
    {
        // With no remembered item, the current selection is left unchanged.
        if (samus.AutoCancelledItem is null)
        {
            return;
        }

        samus.SelectBeam();
    }

    /// <summary>
    /// Any value outside the six items throws, including one handed back by Next.
    /// </summary>
    private static bool IsHudItemAvailable(SamusState samus, HudItem item) => item switch
    {
        HudItem.Beam => true,
        HudItem.Missile => samus.Missiles != 0,
        HudItem.SuperMissile => samus.SuperMissiles != 0,
        HudItem.PowerBomb => samus.PowerBombs != 0,
        HudItem.Grapple => samus.EquippedItems.HasAny(SamusEquipmentFlags.GrappleBeam),
        HudItem.XRay => samus.EquippedItems.HasAny(SamusEquipmentFlags.XrayScope),
        _ => throw new InvalidDataException($"HUD item {item} is not one of the six HUD items."),
    };
}
