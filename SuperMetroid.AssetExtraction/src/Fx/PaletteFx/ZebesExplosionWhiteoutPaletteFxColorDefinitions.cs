/*
 * Builds the space whiteout effect's frame layout once, in a static initializer, with a single
 * colour per frame.
 */
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.AssetExtraction.Fx.PaletteFx;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

public static partial class ZebesExplosionWhiteoutPaletteFxColorDefinitions
{
    internal const int ColorsPerFrame = 1;

    /// <summary>
    /// Passes the literal 1, which equals ColorsPerFrame, so changing the constant alone leaves
    /// this layout as it is.
    /// </summary>
    public static PaletteFxColorFrames ColorFrames { get; } = PaletteFxColorFrames.Of(
        ColourEffectId.WhiteOutSpaceDuringZebesExplosion,
        1
    );
}
