using System.Collections.Immutable;

using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Areas.Ceres;

/// <summary>
/// Fully loaded Ceres flight-map palette: sector-owner tints and the extracted sprite colours.
/// </summary>
public sealed partial class CeresFlightPalette : IStateGraphNode
{
    internal const int ColourCount = 256;
    /// <summary>
    /// Indices 0..127 are owner tints and 128..255 are sprite colours, so SpriteColours always
    /// holds 128 entries.
    /// </summary>
    internal const int OwnerColours = 128;

    /// <summary>Colour drawn outside every sector.</summary>
    private const int BackdropColour = 0;

    internal CeresFlightPalette(ReadOnlySpan<RgbColor> supplied)
    {
        // Exactly 256 is required so that Backdrop at index 0 and the slice from 128 can never
        // fall outside the array.
        if (supplied.Length != ColourCount)
            throw new InvalidDataException($"The Ceres flight palette requires {ColourCount} colours.");
        Colours = [.. supplied];
    }

    /// <summary>All 256 RGB colours, owner tints first and extracted sprite colours after.</summary>
    public ImmutableArray<RgbColor> Colours { get; }

    /// <summary>Extracted Ceres sprite colours, with the fixed owner tints excluded.</summary>
    public ImmutableArray<RgbColor> SpriteColours => Colours[OwnerColours..];

    /// <summary>The colour drawn outside every sector.</summary>
    public RgbColor Backdrop => Colours[BackdropColour];
}
