/*
 * Record holding Ridley's retreat palette as two required colour arrays, one for the background
 * bank and one for the shared bank.
 */
using System.IO.Compression;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork;

/// <summary>Ridley's retreat palette, as two palette banks.</summary>
internal sealed partial record CeresRidleyRetreatColours
{
    public required RgbColor[] Background { get; init; }

    public required RgbColor[] Shared { get; init; }
}
