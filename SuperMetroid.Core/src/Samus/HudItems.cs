using SuperMetroid.Core.Saves;

namespace SuperMetroid.Core.Samus;

/// <summary>The persistent names of the HUD items.</summary>
internal static partial class HudItemKeys
{
    /// <summary>
    /// These strings are the stored names, so changing one changes what a save holds for that item.
    /// </summary>
    internal static InstalledKeys<HudItem> Installed { get; } = new InstalledKeys<HudItem>(
        new Dictionary<HudItem, string>
        {
            [HudItem.Beam] = "Beam",
            [HudItem.Missile] = "Missile",
            [HudItem.SuperMissile] = "SuperMissile",
            [HudItem.PowerBomb] = "PowerBomb",
            [HudItem.Grapple] = "Grapple",
            [HudItem.XRay] = "XRay",
        });
}

/// <summary>Selection-time metadata for the HUD item ring.</summary>
public static partial class HudItems
{
    /// <summary>
    /// The fixed cycle order; consecutive members are one cursor step apart.
    /// </summary>
    internal static readonly HudItem[] SelectionRing =
    [
        HudItem.Beam,
        HudItem.Missile,
        HudItem.SuperMissile,
        HudItem.PowerBomb,
        HudItem.Grapple,
        HudItem.XRay,
    ];

    /// <summary>
    /// Advances the pointer one cursor step along the ring and wraps at the end.
    /// </summary>
    /// <exception cref="InvalidOperationException">The item is not on the ring.</exception>
    public static HudItem Next(HudItem item)
    {
        // IndexOf gives -1 for a value not in the ring, such as an undefined enum value.
        var index = Array.IndexOf(SelectionRing, item);
        if (index < 0)
        {
            throw new InvalidOperationException(
                $"{nameof(HudItem)} {item} is not on the selection ring.");
        }

        // Modulo wraps the last slot: XRay at index 5 gives (5 + 1) % 6 = 0, which is Beam.
        return SelectionRing[(index + 1) % SelectionRing.Length];
    }
}
