/*
 * Holds the sprite output: a version number plus decoded sprite parts keyed by frame name, both
 * required at initialisation.
 */
using System.Collections.Generic;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

/// <summary>Exact logo sprites decoded from bank 8E</summary>
public sealed partial record EndingLogoSpriteDocument : IStateGraphNode
{
    public required int Version { get; init; }

    public required Dictionary<string, SpriteVisualPart[]> Frames { get; init; }
}
