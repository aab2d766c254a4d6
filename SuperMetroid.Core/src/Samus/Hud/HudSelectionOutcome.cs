/*
 * Carries one flag that is true when the new-press input holds ItemSelect or ItemCancel.
 * HandleHudSelection returns it on every path, including when neither press arrived.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using SuperMetroid.Core;
#nullable restore
namespace SuperMetroid.Core.Samus.Hud;

/// <summary>
/// What HandleHudSelection did.
/// </summary>
public readonly partial record struct HudSelectionOutcome
{
    private readonly bool itemSelectionTookEffect;

    public HudSelectionOutcome(bool ItemSelectionTookEffect)
    {
        itemSelectionTookEffect = ItemSelectionTookEffect;
    }

    public bool ItemSelectionTookEffect
    {
        get => itemSelectionTookEffect;
        init => itemSelectionTookEffect = value;
    }

    /// <summary>
    /// Allows `var (tookEffect) = outcome;` and reads the same backing field that the constructor
    /// and the init accessor write.
    /// </summary>
    public void Deconstruct(out bool ItemSelectionTookEffect)
    {
        ItemSelectionTookEffect = this.ItemSelectionTookEffect;
    }
}
