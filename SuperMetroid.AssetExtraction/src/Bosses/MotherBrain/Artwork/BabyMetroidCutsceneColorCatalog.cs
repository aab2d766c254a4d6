using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;

/// <summary>
/// The escape cutscene's Baby Metroid colours: the fifteen it arrives in and the fourteen of each of
/// its six fade frames.
/// </summary>
public sealed partial class BabyMetroidCutsceneColorCatalog
{
    internal const int InitialColorCount = 15;
    internal const int FadeColorCount = 14;
    internal const int FadeFrameCount = 6;

    private readonly RgbColor[] initial;
    private readonly RgbColor[][] fade;

    internal BabyMetroidCutsceneColorCatalog(RgbColor[] initial, RgbColor[][] fade)
    {
        if (Ensure.NotNull(initial).Length != InitialColorCount || Ensure.NotNull(fade).Length != FadeFrameCount
            || fade.Any(frame => frame?.Length != FadeColorCount))
            throw new InvalidDataException("The cutscene Baby needs 15 arriving colours and six fade frames of 14.");
        this.initial = initial;
        this.fade = fade;
    }

    /// <summary>Colour <paramref name="colour"/> of the arrival.</summary>
    public RgbColor InitialColor(int colour) => initial[Ensure.BetweenInclusive(0, InitialColorCount - 1, colour)];

    /// <summary>Colour <paramref name="colour"/> of fade frame <paramref name="step"/>.</summary>
    public RgbColor FadeColor(int step, int colour) =>
        fade[Ensure.BetweenInclusive(0, FadeFrameCount - 1, step)][Ensure.BetweenInclusive(0, FadeColorCount - 1, colour)];
}
