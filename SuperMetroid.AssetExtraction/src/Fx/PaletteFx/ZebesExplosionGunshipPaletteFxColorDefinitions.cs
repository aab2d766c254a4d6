/*
 * Builds the gunship-emerging effect's frame layout once, in a static initializer, with
 * ColorsPerFrame (16) colours per frame.
 */
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.AssetExtraction.Fx.PaletteFx;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

public static partial class ZebesExplosionGunshipPaletteFxColorDefinitions
{
    internal const int ColorsPerFrame = 16;

    public static PaletteFxColorFrames ColorFrames { get; } = PaletteFxColorFrames.Of(ColourEffectId.GunshipEmergingFromZebesExplosion, ColorsPerFrame);

}
