/*
 * Builds the colour frames for fading in the title logo once, from its effect id and fifteen
 * colours per frame.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

public static partial class TitleLogoFadePaletteFxColorDefinitions
{
    internal const int ColorsPerFrame = 15;

    public static PaletteFxColorFrames ColorFrames { get; } =
        PaletteFxColorFrames.Of(ColourEffectId.FadeInSuperMetroidTitleLogo, ColorsPerFrame);
}
