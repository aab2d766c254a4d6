/*
 * Pairs a colour effect id with the PaletteFxColorFrames that PaletteFxColorFrames.Of builds for
 * it from a colours-per-frame count; both values are set once by the constructor.
 */
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

public sealed partial class CinematicGlowPaletteFxColorDefinition
{
    internal CinematicGlowPaletteFxColorDefinition(ColourEffectId effect, int colorsPerFrame)
    {
        Effect = effect;
        ColorFrames = PaletteFxColorFrames.Of(effect, colorsPerFrame);
    }

    public ColourEffectId Effect { get; }
    public PaletteFxColorFrames ColorFrames { get; }
}
