using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>Colour that has already been dimmed a number of fade steps.</summary>
internal static partial class PreColouredFade {
    /// <summary>Recolour a retail pre-coloured pixel to a whole fade step.</summary>
    internal static RgbColor AtLevel(RgbColor colour, FadeLevel level) {
        FadeLevelColour scaled = FadeLevelColour.Of(colour);
        // Each component scales by Step out of Steps, multiplying before dividing, so step 3 of 8
        // keeps three eighths.
        scaled = scaled.Map((_, step) => step * level.Step / level.Steps);
        return scaled.ToColour();
    }
}
