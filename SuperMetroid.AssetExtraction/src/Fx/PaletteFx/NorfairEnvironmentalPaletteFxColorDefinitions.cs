/*
 * Pairs four Norfair foreground and heat-glow colour effects with colour frames built for each,
 * all using one shared count of five colours per frame. Each definition's constructor hands its
 * effect and that count to PaletteFxColorFrames.Of and stores both on read-only properties. The
 * static initializers build every definition once, and all callers share them.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

[StateGraph("SuperMetroid.AssetExtraction.Fx.PaletteFx.NorfairEnvironmentalPaletteFxColorDefinition")]
[StateGraph(typeof(ColourEffectId), "SuperMetroid.Core.Fx.ColourEffects.ColourEffectId", Reference = false)]
public sealed partial class NorfairEnvironmentalPaletteFxColorDefinition
{
    /// <summary>
    /// The constructor is internal, and Effect and ColorFrames are getter-only, so a definition's
    /// effect and frames stay fixed after construction.
    /// </summary>
    internal NorfairEnvironmentalPaletteFxColorDefinition(ColourEffectId effect, int colorsPerFrame)
    {
        Effect = effect;
        ColorFrames = PaletteFxColorFrames.Of(effect, colorsPerFrame);
    }

    [StateGraph(Order = 0)]
    public ColourEffectId Effect { get; }

    [StateGraph(Order = 1)]
    public PaletteFxColorFrames ColorFrames { get; }
}

[StateGraph("SuperMetroid.AssetExtraction.Fx.PaletteFx.NorfairEnvironmentalPaletteFxColorDefinitions")]
public static partial class NorfairEnvironmentalPaletteFxColorDefinitions
{
    /// <summary>
    /// Each definition names its colour effect directly.
    /// </summary>
    internal static NorfairEnvironmentalPaletteFxColorDefinition NorfairForegroundAndHeatPhase { get; } =
        new(ColourEffectId.NorfairForegroundAndHeatPhase, ColorsPerFrame);
    internal static NorfairEnvironmentalPaletteFxColorDefinition NorfairGreenForegroundHeatGlow { get; } =
        new(ColourEffectId.NorfairGreenForegroundHeatGlow, ColorsPerFrame);
    internal static NorfairEnvironmentalPaletteFxColorDefinition NorfairPurpleForegroundHeatGlow { get; } =
        new(ColourEffectId.NorfairPurpleForegroundHeatGlow, ColorsPerFrame);
    internal static NorfairEnvironmentalPaletteFxColorDefinition NorfairDarkForegroundHeatGlow { get; } =
        new(ColourEffectId.NorfairDarkForegroundHeatGlow, ColorsPerFrame);

    /// <summary>
    /// This private const sets the count for all four definitions, so changing it changes every one
    /// of them; because it is a compile-time constant, the initializers above can use it even
    /// though it is declared after them.
    /// </summary>
    private const int ColorsPerFrame = 5;
}
