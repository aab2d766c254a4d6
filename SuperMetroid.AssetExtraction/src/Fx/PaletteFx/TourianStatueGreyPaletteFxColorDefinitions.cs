/*
 * Builds the colour frames for greying out the Tourian Draygon statue once, from its effect id and
 * eight colours per frame.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

public static partial class TourianStatueGreyPaletteFxColorDefinitions
{
    internal const int ColorsPerFrame = 8;

    public static PaletteFxColorFrames ColorFrames { get; }
        = PaletteFxColorFrames.Of(ColourEffectId.GreyOutTourianStatueDraygon, ColorsPerFrame);
}
