using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

/// <summary>A colour fade of the "PLANET ZEBES" text.</summary>
public sealed partial class PlanetZebesTextPaletteFxColorDefinition
{
    /// <summary>
    /// Internal, so only this assembly builds fades, and the colour frames are derived once here
    /// from the effect.
    /// </summary>
    internal PlanetZebesTextPaletteFxColorDefinition(ColourEffectId effect, int colorsPerFrame)
    {
        Effect = effect;
        ColorFrames = PaletteFxColorFrames.Of(effect, colorsPerFrame);
    }

    /// <summary>The effect whose drawing feeds the fade.</summary>
    public ColourEffectId Effect { get; }

    /// <summary>The fade's colour translations.</summary>
    public PaletteFxColorFrames ColorFrames { get; }
}

/// <summary>The text's two fades.</summary>
public static partial class PlanetZebesTextPaletteFxColorDefinitions
{
    /// <summary>
    /// Both text fades pass this one count, so they are built with the same number of colours per
    /// frame.
    /// </summary>
    internal const int ColorsPerFrame = 3;

    /// <summary>The fade that brings the text in.</summary>
    internal static PlanetZebesTextPaletteFxColorDefinition FadeInPlanetZebesText { get; } = new(ColourEffectId.FadeInPlanetZebesText, ColorsPerFrame);

    /// <summary>The fade that takes the text out.</summary>
    internal static PlanetZebesTextPaletteFxColorDefinition FadeOutPlanetZebesText { get; } = new(ColourEffectId.FadeOutPlanetZebesText, ColorsPerFrame);
}

/// <summary>The post-credits icon glare's colour frames.</summary>
public static partial class PostCreditsIconGlarePaletteFxColorDefinitions
{
    /// <summary>
    /// The glare is built with sixteen colours per frame, against three for the text fades.
    /// </summary>
    internal const int ColorsPerFrame = 16;

    /// <summary>The glare's colour translations.</summary>
    public static PaletteFxColorFrames ColorFrames { get; } = PaletteFxColorFrames.Of(ColourEffectId.PostCreditsSuperMetroidIcon, ColorsPerFrame);
}
