using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rendering;

/// <summary>
///     Additive colour maths inside a screen window, optionally stepped per line.
/// </summary>
public sealed partial record ColourAddWindowLayer(
    ScreenWindow Window,
    RgbColor Colour,
    LineColourSteps? Steps = null) : DisplayLayer
{
    public RgbColor Colour { get; init; } = Colour;
    public LineColourSteps? Steps { get; init; } = Steps;
    /// <summary>
    /// Null is rejected at construction, and the getter has no init, so a with-expression cannot
    /// replace the window.
    /// </summary>
    public ScreenWindow Window
    {
        get;
    } = Ensure.NotNull(Window);
}
