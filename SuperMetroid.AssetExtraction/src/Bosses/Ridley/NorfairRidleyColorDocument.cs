/*
 * Holds a versioned Norfair Ridley colour set: initial palettes plus a jagged array of reveal
 * palettes.
 */
namespace SuperMetroid.AssetExtraction.Bosses.Ridley;

using SuperMetroid.AssetExtraction.Artwork;

public sealed partial record NorfairRidleyColorDocument
{
    public required int Version { get; init; }

    public required PaletteRgb5[] Initial { get; init; }

    public required PaletteRgb5[][] Reveal { get; init; }
}
