using System.Collections.Immutable;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

/// <summary>
/// Intro palette image, split into background and sprite halves. Colour 0 is the backdrop.
/// </summary>
public sealed partial class IntroCinematicPalette : IStateGraphNode
{
    internal IntroCinematicPalette(RgbColor[] image)
    {
        // An odd-length image loses its last colour; 513 colours give two halves of 256.
        int half = image.Length / 2;
        BackgroundColours = [.. image.AsSpan(0, half)];
        SpriteColours = [.. image.AsSpan(half, half)];
    }

    public ImmutableArray<RgbColor> BackgroundColours { get; }
    public ImmutableArray<RgbColor> SpriteColours { get; }
    /// <summary>
    /// Throws on an empty image, since the background half then has no colours.
    /// </summary>
    public RgbColor Backdrop => BackgroundColours[0];
}
