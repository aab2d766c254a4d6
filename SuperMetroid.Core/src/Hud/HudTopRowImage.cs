namespace SuperMetroid.Core.Hud;

/// <summary>
/// The panel behind the status line's top row.
/// </summary>
public sealed partial record HudTopRowImage : HudImage, IStateGraphNode
{
    /// <summary>The panel behind the status line's top row.</summary>
    public static HudTopRowImage Instance { get; } = new();

    /// <summary>
    /// Fixed frame name. The record has no fields, so all instances compare equal.
    /// </summary>
    public override string FrameName => "Hud.TopRow";
}
