/*
 * Declares the crust and grey-cloud layer fades as static instances, each created once by its
 * property initializer.
 */
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.AssetExtraction.Fx.PaletteFx;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

public static partial class ZebesExplosionLayerFadePaletteFxColorDefinitions
{
    /// <summary>
    /// Both fades use this width, so changing it resizes the frames of each.
    /// </summary>
    internal const int ColorsPerFrame = 15;

    internal static ZebesExplosionLayerFadePaletteFxColorDefinition FadeOutExplodingZebesCrust { get; } = new(
        effect: ColourEffectId.FadeOutExplodingZebesCrust,
        colorsPerFrame: ColorsPerFrame
    );
    internal static ZebesExplosionLayerFadePaletteFxColorDefinition FadeOutExplodingZebesGreyClouds { get; } = new(
        effect: ColourEffectId.FadeOutExplodingZebesGreyClouds,
        colorsPerFrame: ColorsPerFrame
    );
}
