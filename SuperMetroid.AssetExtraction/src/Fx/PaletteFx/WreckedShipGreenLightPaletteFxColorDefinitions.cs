/*
 * Builds the colour frames for the Wrecked Ship green lights once, from its effect id and two
 * colours per frame.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

public static partial class WreckedShipGreenLightPaletteFxColorDefinitions
{
    internal const int ColorsPerFrame = 2;

    public static PaletteFxColorFrames ColorFrames { get; } =
        PaletteFxColorFrames.Of(ColourEffectId.WreckedShipGreenLights, ColorsPerFrame);
}
