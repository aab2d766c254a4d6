/*
 * Builds the colour frames for Tourian's general level red flashing once, from its effect id and
 * seven colours per frame.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

public static partial class TourianEscapeSharedRedFlashPaletteFxColorDefinitions
{
    internal const int ColorsPerFrame = 7;

    public static PaletteFxColorFrames ColorFrames { get; } =
        PaletteFxColorFrames.Of(ColourEffectId.TourianGeneralLevelRedFlashing, ColorsPerFrame);
}
