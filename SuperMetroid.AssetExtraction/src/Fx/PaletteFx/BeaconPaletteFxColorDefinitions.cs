/*
 * Exposes the beacon flashing colour effect's frames, built once through PaletteFxColorFrames.Of
 * at four colours per frame.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

[StateGraph]
public static partial class BeaconPaletteFxColorDefinitions
{
    internal const int ColorsPerFrame = 4;

    public static PaletteFxColorFrames ColorFrames { get; } =
        PaletteFxColorFrames.Of(ColourEffectId.BeaconFlashing, ColorsPerFrame);
}
