/*
 * Builds the colour frames for the upper Crateria red flashing once, from its effect id and seven
 * colours per frame.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

public static partial class UpperCrateriaEscapeRedFlashPaletteFxColorDefinitions
{
    internal const int ColorsPerFrame = 7;

    public static PaletteFxColorFrames ColorFrames { get; } =
        PaletteFxColorFrames.Of(
            ColourEffectId.UpperCrateriaRedFlashing,
            ColorsPerFrame);
}
