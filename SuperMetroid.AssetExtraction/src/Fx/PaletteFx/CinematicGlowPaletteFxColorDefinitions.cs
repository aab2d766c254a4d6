/*
 * Holds two cinematic glow definitions as static properties, each built once. Their colours per
 * frame, 3 and 1, match the Writes3 and Writes1 patterns those effects use in
 * ColourEffectRecordOrder.Runs.
 */
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

public static partial class CinematicGlowPaletteFxColorDefinitions
{
    internal static CinematicGlowPaletteFxColorDefinition OldMotherBrainFightBackgroundLights { get; } =
        new(ColourEffectId.OldMotherBrainFightBackgroundLights, colorsPerFrame: 3);

    internal static CinematicGlowPaletteFxColorDefinition GunshipGlow { get; } =
        new(ColourEffectId.GunshipGlow, colorsPerFrame: 1);
}
