namespace SuperMetroid.Core.Hud;

/// <summary>
/// Every fixed part of the status line.
/// </summary>
public sealed partial record HudTemplateImage : HudImage, IStateGraphNode
{
    /// <summary>The template cell.</summary>
    public static HudTemplateImage Instance { get; } = new();

    /// <summary>
    /// Fixed frame name. The record has no fields, so all instances compare equal.
    /// </summary>
    public override string FrameName => "Hud.Template";
}
