using System;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Rendering.Direct3D11.Frames;

/// <summary>The colour change of a gradual fade, worked out channel by channel on the fade's steps.</summary>
internal sealed class D3D11ColourBlend : IColourBlend
{
    internal static D3D11ColourBlend Instance { get; } = new();

    private D3D11ColourBlend() { }

    public RgbColor Partway(RgbColor from, RgbColor to, FadeLevel progress)
    {
        FadeLevelColour start = FadeLevelColour.Of(from);
        FadeLevelColour end = FadeLevelColour.Of(to);
        // Proportional moves each channel linearly from start toward end by Step out of Steps, while
        // GradualColourChange defers to GradualColourChange.Channel. Any other arithmetic throws.
        return progress.Arithmetic switch
        {
            FadeArithmetic.Proportional =>
                start.Map((channel, step) => step + (end[channel] - step) * progress.Step / progress.Steps).ToColour(),
            FadeArithmetic.GradualColourChange =>
                start.Map((channel, step) => GradualColourChange.Channel(step, end[channel], progress.Step, progress.Steps)).ToColour(),
            _ => throw new ArgumentOutOfRangeException(nameof(progress), progress.Arithmetic, "Undefined fade arithmetic."),
        };
    }

    public RgbColor AtLevel(RgbColor colour, FadeLevel level)
    {
        FadeLevelColour faded = FadeLevelColour.Of(colour);
        // Step 0 gives black, and Step equal to Steps leaves the colour unchanged.
        faded = faded.Map((_, step) => step * level.Step / level.Steps);
        return faded.ToColour();
    }
}
