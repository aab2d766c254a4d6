/*
 * Defines colour-frame definitions for the Tourian escape red flashing of the shutter and the
 * background, each pairing its effect id with frames built from that id.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

public sealed partial class TourianEscapeRedFlashPaletteFxColorDefinition
{
    internal TourianEscapeRedFlashPaletteFxColorDefinition(
        ColourEffectId effect,
        int colorsPerFrame)
    {
        Effect = effect;
        ColorFrames = PaletteFxColorFrames.Of(effect, colorsPerFrame);
    }

    public ColourEffectId Effect { get; }
    public PaletteFxColorFrames ColorFrames { get; }
}

public static partial class TourianEscapeRedFlashPaletteFxColorDefinitions
{
    /// <summary>
    /// There is no shared constant here: the shutter uses six colours per frame and the background
    /// four, so each width is set at its own call.
    /// </summary>
    internal static TourianEscapeRedFlashPaletteFxColorDefinition TourianShutterRedFlashing { get; } =
        new(
            ColourEffectId.TourianShutterRedFlashing,
            colorsPerFrame: 6);

    internal static TourianEscapeRedFlashPaletteFxColorDefinition TourianBackgroundRedFlashing { get; } =
        new(
            ColourEffectId.TourianBackgroundRedFlashing,
            colorsPerFrame: 4);
}
