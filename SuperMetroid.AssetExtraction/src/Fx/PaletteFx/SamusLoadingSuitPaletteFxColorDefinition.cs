/*
 * Defines one colour-frame definition for each Samus loading suit (power, varia and gravity), each
 * pairing its effect id with frames built from that id and sixteen colours per frame.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

public sealed partial class SamusLoadingSuitPaletteFxColorDefinition
{
    internal SamusLoadingSuitPaletteFxColorDefinition(
        ColourEffectId effect,
        int colorsPerFrame)
    {
        Effect = effect;
        // Frames are built from the same effect stored in Effect, so the two properties always
        // describe one effect.
        ColorFrames = PaletteFxColorFrames.Of(effect, colorsPerFrame);
    }

    public ColourEffectId Effect { get; }
    public PaletteFxColorFrames ColorFrames { get; }
}

public static partial class SamusLoadingSuitPaletteFxColorDefinitions
{
    /// <summary>
    /// All three suits share this width, so changing it changes the frames of each.
    /// </summary>
    internal const int ColorsPerFrame = 16;

    internal static SamusLoadingSuitPaletteFxColorDefinition PowerSuit { get; } =
        new(
            ColourEffectId.SamusLoadingPowerSuit,
            ColorsPerFrame);

    internal static SamusLoadingSuitPaletteFxColorDefinition VariaSuit { get; } =
        new(
            ColourEffectId.SamusLoadingVariaSuit,
            ColorsPerFrame);

    internal static SamusLoadingSuitPaletteFxColorDefinition GravitySuit { get; } =
        new(
            ColourEffectId.SamusLoadingGravitySuit,
            ColorsPerFrame);
}
