/*
 * Builds the wide foreground explosion effect's frame layout once, in a static initializer, with
 * ColorsPerFrame (15) colours per frame.
 */
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.AssetExtraction.Fx.PaletteFx;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

public static partial class ZebesExplosionForegroundPaletteFxColorDefinitions
{
    internal const int ColorsPerFrame = 15;

    public static PaletteFxColorFrames ColorFrames { get; } = PaletteFxColorFrames.Of(ColourEffectId.WidePartOfZebesExplosionForeground, ColorsPerFrame);
}
