/*
 * Declares the two ambient explosion definitions as static instances, each created once by its
 * property initializer.
 */
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.AssetExtraction.Fx.PaletteFx;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

public static partial class ZebesExplosionAmbientPaletteFxColorDefinitions
{
    /// <summary>
    /// The afterglow changes eight colours per frame.
    /// </summary>
    internal static ZebesExplosionAmbientPaletteFxColorDefinition ZebesExplosionPlanetAfterglow { get; } = new(
        effect: ColourEffectId.ZebesExplosionPlanetAfterglow,
        colorsPerFrame: 8
    );
    /// <summary>
    /// The lava effect changes a single colour per frame.
    /// </summary>
    internal static ZebesExplosionAmbientPaletteFxColorDefinition ExplodingZebesLava { get; } = new(
        effect: ColourEffectId.ExplodingZebesLava,
        colorsPerFrame: 1
    );
}
