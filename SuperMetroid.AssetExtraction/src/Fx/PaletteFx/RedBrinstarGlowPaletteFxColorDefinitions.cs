/*
 * Builds the red Brinstar background glow's colour frames once, from its effect id and eight
 * colours per frame.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

public static partial class RedBrinstarGlowPaletteFxColorDefinitions
{
    internal const int ColorsPerFrame = 8;

    public static PaletteFxColorFrames ColorFrames { get; }
        = PaletteFxColorFrames.Of(ColourEffectId.BrinstarRedBackgroundGlow, ColorsPerFrame);
}
