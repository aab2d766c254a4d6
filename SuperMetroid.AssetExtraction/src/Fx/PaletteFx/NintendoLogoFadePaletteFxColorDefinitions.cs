using SuperMetroid.Core;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

[StateGraph("SuperMetroid.AssetExtraction.Fx.PaletteFx.NintendoLogoFadePaletteFxColorDefinitions")]
public static partial class NintendoLogoFadePaletteFxColorDefinitions
{
    public static PaletteFxColorFrames ColorFrames { get; } =
        PaletteFxColorFrames.Of(ColourEffectId.FadeInNintendoCopyright, ColorsPerFrame);

    /// <summary>
    /// Because this is a const, the initializer above reads 2 even though it is declared first.
    /// </summary>
    internal const int ColorsPerFrame = 2;
}
