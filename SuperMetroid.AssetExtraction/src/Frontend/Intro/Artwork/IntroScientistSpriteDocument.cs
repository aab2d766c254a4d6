/*
 * Serialized shape of the scientist sprite file: a version number plus arrays of visual parts
 * keyed by string.
 */
using System.Collections.Generic;
using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
public sealed partial record IntroScientistSpriteDocument
{
    public required int Version { get; init; }
    public required Dictionary<string,SpriteVisualPart[]> Frames { get; init; }
}
