/*
 * Pairs three Maridia environmental colour effects (sand pits, sand falls and background
 * waterfalls) with colour frames built for each. Each definition's constructor passes its effect
 * and a colours-per-frame count to PaletteFxColorFrames.Of once, and keeps both on read-only
 * properties.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

[StateGraph("SuperMetroid.AssetExtraction.Fx.PaletteFx.MaridiaEnvironmentalPaletteFxColorDefinition")]
[StateGraph(typeof(ColourEffectId), "SuperMetroid.Core.Fx.ColourEffects.ColourEffectId", Reference = false)]
public sealed partial class MaridiaEnvironmentalPaletteFxColorDefinition
{
    /// <summary>
    /// The constructor is internal, so only this assembly creates definitions, and both properties
    /// are getter-only and set only here, so a definition cannot change once built.
    /// </summary>
    internal MaridiaEnvironmentalPaletteFxColorDefinition(ColourEffectId effect, int colorsPerFrame)
    {
        Effect = effect;
        ColorFrames = PaletteFxColorFrames.Of(effect, colorsPerFrame);
    }

    [StateGraph(Order = 0)]
    public ColourEffectId Effect { get; }

    [StateGraph(Order = 1)]
    public PaletteFxColorFrames ColorFrames { get; }
}

[StateGraph("SuperMetroid.AssetExtraction.Fx.PaletteFx.MaridiaEnvironmentalPaletteFxColorDefinitions")]
public static partial class MaridiaEnvironmentalPaletteFxColorDefinitions
{
    /// <summary>
    /// Static initializers build each definition once, and every reader shares it; this 8 equals
    /// SandRotationColors times SandPitBandCount (4 × 2).
    /// </summary>
    internal static MaridiaEnvironmentalPaletteFxColorDefinition MaridiaSandPits { get; } =
        new(ColourEffectId.MaridiaSandPits, 8);
    /// <summary>
    /// This 4 matches SandRotationColors, and the waterfalls' 8 below matches
    /// WaterfallRotationColors.
    /// </summary>
    internal static MaridiaEnvironmentalPaletteFxColorDefinition MaridiaSandFalls { get; } =
        new(ColourEffectId.MaridiaSandFalls, 4);
    internal static MaridiaEnvironmentalPaletteFxColorDefinition MaridiaBackgroundWaterfalls { get; } =
        new(ColourEffectId.MaridiaBackgroundWaterfalls, 8);
    internal const int SandRotationColors = 4;
    internal const int SandPitBandCount = 2;
    internal const int WaterfallRotationColors = 8;
}
