/*
 * Describes a HUD item icon as a value record and builds its frame name from the item, its cover
 * and an optional shade. Each enum value gets its text from an Installed key catalog.
 */
namespace SuperMetroid.Core.Hud;

using System.Collections.Generic;

using global::SuperMetroid.Core;

[StateGraph]
public sealed partial record HudIconImage(
    HudIcon Item,
    HudIconCover Cover,
    HudIconShade? Shade) : HudImage
{
    /// <summary>
    /// Declared explicitly so that Item has only a getter, while Cover and Shade keep the init
    /// accessors a positional record generates.
    /// </summary>
    public HudIcon Item { get; } = Item;

    /// <summary>
    /// Joins the keys with dots, and a null shade gives the segment "Unshaded"; for example,
    /// Missile with shade Selected gives "Hud.Missile.&lt;cover key&gt;.Selected".
    /// </summary>
    public override string FrameName => $"Hud.{HudIconKeys.Installed.Of(Item)}.{HudIconCoverKeys.Installed.Of(Cover)}.{(Shade is { } shade ? HudIconShadeKeys.Installed.Of(shade) : "Unshaded")}";
}

[StateGraph("SuperMetroid.Core.Hud.HudIconKeys")]
[StateGraphCatalog]
internal static partial class HudIconKeys
{
    /// <summary>
    /// Lists the five icons with the text used as the first segment of a frame name.
    /// </summary>
    [StateGraphCatalog("Installed")]
    internal static InstalledKeys<HudIcon> Installed { get; } = new(
        new Dictionary<HudIcon, string>
        {
            [HudIcon.Missile] = "Missile",
            [HudIcon.SuperMissile] = "SuperMissile",
            [HudIcon.PowerBomb] = "PowerBomb",
            [HudIcon.Grapple] = "Grapple",
            [HudIcon.XRay] = "XRay"
        });
}

[StateGraph("SuperMetroid.Core.Hud.HudIconShadeKeys")]
[StateGraphCatalog]
internal static partial class HudIconShadeKeys
{
    /// <summary>
    /// Only two shades are listed, because FrameName handles a missing shade itself.
    /// </summary>
    [StateGraphCatalog("Installed")]
    internal static InstalledKeys<HudIconShade> Installed { get; } = new(
        new Dictionary<HudIconShade, string>
        {
            [HudIconShade.Selected] = "Selected",
            [HudIconShade.Deselected] = "Deselected"
        });
}
