/*
 * Holds a versioned set of overlay tilemaps under string keys, each entry an array of background
 * tiles.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using System.Collections.Generic;
namespace SuperMetroid.AssetExtraction.Areas.Ceres;

[StateGraph]
internal sealed partial record CeresEscapeOverlayTilemapDocument
{
    public int Version { get; init; }

    public required Dictionary<string, BackgroundTile[]> Pages { get; init; }
}
