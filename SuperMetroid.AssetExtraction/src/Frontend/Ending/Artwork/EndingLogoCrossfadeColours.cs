/*
 * Builds a 16-step by 16-colour table for each of the two logo layers by calling the supplied
 * function once per step, layer and index, then answers lookups from those tables. The constructor
 * and Colour both index through Cell, which range-checks step and colour before flattening them.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

/// <summary>Background and sprite palette colours for every overlapping logo step</summary>
internal sealed partial class EndingLogoCrossfadeColours : IStateGraphNode
{
    internal const int ColoursPerLayer = 16;

    /// <summary>
    /// Row-major: the 16 colours of step s sit at indices s*16 to s*16+15, so 256 entries cover
    /// every step.
    /// </summary>
    private readonly RgbColor[] background = new RgbColor[256];

    private readonly RgbColor[] sprites = new RgbColor[256];

    internal EndingLogoCrossfadeColours(
        Func<int, EndingLogoLayer, int, RgbColor> colour
    )
    {
        Ensure.NotNull(colour, nameof(colour));

        for (int step = 0; step < ColoursPerLayer; step++)
        {
            for (int index = 0; index < ColoursPerLayer; index++)
            {
                // Both layers are filled in the same pass, so the callback runs 512 times in
                // total.
                background[Cell(step, index)] = colour(step, EndingLogoLayer.Background, index);
                sprites[Cell(step, index)] = colour(step, EndingLogoLayer.Sprites, index);
            }
        }
    }

    /// <summary>
    /// Any layer other than Background or Sprites throws, as does any step or colour outside 0 to
    /// 15.
    /// </summary>
    internal RgbColor Colour(int step, EndingLogoLayer layer, int colour) => layer switch
    {
        EndingLogoLayer.Background => background[Cell(step, colour)],
        EndingLogoLayer.Sprites => sprites[Cell(step, colour)],
        _ => throw new ArgumentOutOfRangeException(nameof(layer), layer, "Undefined logo layer.")
    };

    private static int Cell(int step, int colour)
    {
        Ensure.BetweenInclusive(0, ColoursPerLayer - 1, step, nameof(step));
        Ensure.BetweenInclusive(0, ColoursPerLayer - 1, colour, nameof(colour));
        // Example: step 2, colour 5 gives 2*16+5 = 37.
        return (step * ColoursPerLayer) + colour;
    }
}
