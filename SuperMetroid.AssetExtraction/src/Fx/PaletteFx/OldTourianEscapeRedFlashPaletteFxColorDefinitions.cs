/*
 * Exposes one shared set of colour frames for the Old Tourian red flashing, built once at eight
 * colours per frame.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

[StateGraph("SuperMetroid.AssetExtraction.Fx.PaletteFx.OldTourianEscapeRedFlashPaletteFxColorDefinitions")]
public static partial class OldTourianEscapeRedFlashPaletteFxColorDefinitions
{
    public static PaletteFxColorFrames ColorFrames { get; } =
        PaletteFxColorFrames.Of(ColourEffectId.OldTourianRedFlashing, ColorsPerFrame);

    /// <summary>
    /// As a const, this 8 is fixed at compile time and available to the initializer above.
    /// </summary>
    internal const int ColorsPerFrame = 8;
}
