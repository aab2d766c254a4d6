/*
 * Builds the colour frames for Tourian's glowing Arkanoid blocks and red orbs once, from its
 * effect id and eight colours per frame.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

public static partial class TourianGlowPaletteFxColorDefinitions
{
    internal const int ColorsPerFrame = 8;

    public static PaletteFxColorFrames ColorFrames { get; }
        = PaletteFxColorFrames.Of(ColourEffectId.TourianGlowingArkanoidBlocksAndRedOrbs, ColorsPerFrame);
}
