using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Samus.Colours;

public static partial class SamusSuits
{
    /// <summary>
    /// The suit Samus wears on screen. Gravity takes precedence when both
    /// suits are equipped.
    /// </summary>
    public static SamusSuit ShownSuit(this SamusEquipmentFlags equippedItems)
    {
        // Gravity is checked first, so it wins when both suits are equipped.
        if (equippedItems.HasAny(SamusEquipmentFlags.GravitySuit))
        {
            return SamusSuit.Gravity;
        }

        // With neither suit flag set, the Power suit is shown.
        return equippedItems.HasAny(SamusEquipmentFlags.VariaSuit)
            ? SamusSuit.Varia
            : SamusSuit.Power;
    }
}

public static partial class SamusSuitShade
{
    /// <summary>Shows the suit shade for the equipped items.</summary>
    public static void Show(SamusColours colours, SamusEquipmentFlags equippedItems)
    {
        // Ensure.NotNull hands back colours, so the check and the call share one line.
        Ensure.NotNull(colours, nameof(colours)).ShowSuit(SamusShades.Suit(equippedItems.ShownSuit()));
    }

    /// <summary>Shows the Power suit shade regardless of the equipped items.</summary>
    public static void ShowPower(SamusColours colours)
    {
        Ensure.NotNull(colours, nameof(colours)).ShowSuit(SamusShades.Suit(SamusSuit.Power));
    }
}
