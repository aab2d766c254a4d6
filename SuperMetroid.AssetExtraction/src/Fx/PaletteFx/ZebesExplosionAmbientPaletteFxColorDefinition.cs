/*
 * Pairs an ambient Zebes-explosion colour effect with its frame layout, which the constructor
 * builds once from the effect and its colours per frame.
 */
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

public sealed partial class ZebesExplosionAmbientPaletteFxColorDefinition : IStateGraphNode
{
    internal ZebesExplosionAmbientPaletteFxColorDefinition(ColourEffectId effect, int colorsPerFrame)
    {
        Effect = effect;
        ColorFrames = PaletteFxColorFrames.Of(effect, colorsPerFrame);
    }

    public ColourEffectId Effect { get; }

    public PaletteFxColorFrames ColorFrames { get; }
}
