/*
 * Converts logo crossfade colours to and from a flat 512-colour image. The image is ordered by
 * step first, then layer, then colour: 16 steps, two layers and 16 colours. Decode and Encode both
 * place entries through Position, so each reverses the other for a full image.
 */
using System.Collections.Immutable;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

[StateGraph(GenerateRegistration = true)]
internal static partial class EndingLogoCrossfadeImage
{
    const int ColoursPerLayer = 16;

    static readonly EndingLogoLayer[] Layers =
        [EndingLogoLayer.Background, EndingLogoLayer.Sprites];

    static int LayersPerStep => Layers.Length;

    /// <summary>The full 512-colour crossfade image: 32 palettes by 16 colours.</summary>
    internal static int ColourCount => ColoursPerLayer * LayersPerStep * ColoursPerLayer;

    internal static EndingLogoCrossfadeColours Decode(ReadOnlySpan<RgbColor> image)
    {
        Ensure.LengthEqual(image, ColourCount, nameof(image));
        // The span is copied into an array because a lambda cannot capture a ReadOnlySpan.
        var colours = image.ToArray();
        return new((step, layer, colour) => colours[Position(step, layer, colour)]);
    }

    internal static RgbColor[] Encode(EndingLogoCrossfadeColours colours)
    {
        Ensure.NotNull(colours);
        var image = new RgbColor[ColourCount];
        // The loop order does not matter, because each step, layer and colour writes to its own
        // slot.
        for (var colour = 0; colour < ColoursPerLayer; colour++)
        foreach (var layer in Layers)
        for (var step = 0; step < ColoursPerLayer; step++)
            image[Position(step, layer, colour)] = colours.Colour(step, layer, colour);

        return image;
    }

    /// <summary>
    /// Each step takes 32 slots and each layer 16. For example, step 3, Sprites, colour 5 gives
    /// (3*2+1)*16+5 = 117.
    /// </summary>
    internal static int Position(int step, EndingLogoLayer layer, int colour)
        => ((step * LayersPerStep) + Array.IndexOf(Layers, layer)) * ColoursPerLayer + colour;
}
