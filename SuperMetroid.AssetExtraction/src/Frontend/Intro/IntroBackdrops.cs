/*
 * Holds the two backdrop colours that IntroBackdropFiles.Read parses; both are set once by the
 * internal constructor.
 */
namespace SuperMetroid.AssetExtraction.Frontend.Intro;

using SuperMetroid.Core.Assets;

public sealed partial class IntroBackdrops
{
    internal IntroBackdrops(RgbColor opening, RgbColor ceresFlight)
    {
        Opening = opening;
        CeresFlight = ceresFlight;
    }

    public RgbColor Opening
    {
        get;
    }

    public RgbColor CeresFlight
    {
        get;
    }
}
