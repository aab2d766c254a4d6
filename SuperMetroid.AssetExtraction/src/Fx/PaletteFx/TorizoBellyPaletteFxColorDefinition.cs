/*
 * Defines colour-frame definitions for the Bomb Torizo and Golden Torizo bellies, each pairing its
 * effect id with frames built from that id and three colours per frame.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

public sealed partial class TorizoBellyPaletteFxColorDefinition
{
    internal TorizoBellyPaletteFxColorDefinition(
        ColourEffectId effect,
        int colorsPerFrame)
    {
        Effect = effect;
        // Frames are built from the same effect stored in Effect, which keeps both properties in
        // step.
        ColorFrames = PaletteFxColorFrames.Of(effect, colorsPerFrame);
    }

    public ColourEffectId Effect { get; }
    public PaletteFxColorFrames ColorFrames { get; }
}

public static partial class TorizoBellyPaletteFxColorDefinitions
{
    internal const int ColorsPerFrame = 3;

    internal static TorizoBellyPaletteFxColorDefinition BombTorizoBelly { get; } =
        new(
            ColourEffectId.BombTorizoBelly,
            ColorsPerFrame);

    internal static TorizoBellyPaletteFxColorDefinition GoldenTorizoBelly { get; } =
        new(
            ColourEffectId.GoldenTorizoBelly,
            ColorsPerFrame);
}
