/*
 * Defines two HUD minimap images: a map cell drawn with a shade, and one hidden placeholder whose
 * frame name is fixed.
 */
namespace SuperMetroid.Core.Hud;


using global::SuperMetroid.Core;
using global::SuperMetroid.Core.Map;

[StateGraph]
public sealed partial record HudMinimapCellImage(
    MapCell Cell,
    MinimapShade Shade) : HudImage
{
    /// <summary>
    /// Ensure.NotNull runs on the first read of cell, so the later read of Shade follows that
    /// check.
    /// </summary>
    public static HudMinimapCellImage Of(MinimapMapCell cell) => new(
        Cell: Ensure.NotNull(cell).Cell,
        Shade: cell.Shade);

    /// <summary>
    /// Uses the cell's Name and the shade key, for example "Hud.Minimap.&lt;cell name&gt;.&lt;shade
    /// key&gt;".
    /// </summary>
    public override string FrameName => $"Hud.Minimap.{Cell.Name}.{MinimapShadeKeys.Installed.Of(Shade)}";
}

[StateGraph]
[StateGraphConstructor<HudMinimapHiddenImage>]
[StateGraphCatalog]
public sealed partial record HudMinimapHiddenImage() : HudImage
{
    /// <summary>
    /// This is one shared instance, and value equality makes any new instance equal to it.
    /// </summary>
    public static HudMinimapHiddenImage Instance { get; } = new();

    public override string FrameName => "Hud.Minimap.Hidden";
}
