/*
 * Pairs five HUD icons with the HUD items they show, as a fixed read-only lookup.
 */
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Hud.Artwork;

internal static partial class HudIconDefinitions
{
    /// <summary>
    /// Icons not listed here have no entry, so indexing with them throws.
    /// </summary>
    internal static IReadOnlyDictionary<HudIcon, HudItem> Items { get; } = new Dictionary<HudIcon, HudItem>
    {
        [HudIcon.Missile] = HudItem.Missile,
        [HudIcon.SuperMissile] = HudItem.SuperMissile,
        [HudIcon.PowerBomb] = HudItem.PowerBomb,
        [HudIcon.Grapple] = HudItem.Grapple,
        [HudIcon.XRay] = HudItem.XRay,
    };
}
