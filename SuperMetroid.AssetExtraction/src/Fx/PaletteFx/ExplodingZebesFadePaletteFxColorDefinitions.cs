using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

/// <summary>
/// Palette colour-frame carrier for the eight-colour Exploding Zebes fade rows.
/// </summary>
public static partial class ExplodingZebesFadePaletteFxColorDefinitions
{
    /// <summary>
    /// Every fade row is eight colours wide; this fade shares its effect id with the Crateria
    /// transition fade.
    /// </summary>
    internal const int ColorsPerFrame = 8;

    public static PaletteFxColorFrames ColorFrames { get; } =
        PaletteFxColorFrames.Of(ColourEffectId.FadeOutZoomedOutExplodingZebes, ColorsPerFrame);
}
