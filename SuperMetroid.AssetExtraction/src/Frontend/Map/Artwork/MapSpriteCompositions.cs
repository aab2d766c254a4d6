/*
 * Maps each map sprite colouring to a world-page set number through a fixed lookup table, throwing
 * for colourings the table lacks.
 */
using System.Collections.Generic;

using SuperMetroid.Core.Frontend.Map.Artwork;

using static SuperMetroid.Core.Frontend.Map.Artwork.MapSpriteColouring;

namespace SuperMetroid.AssetExtraction.Frontend.Map.Artwork;

public abstract partial class MapSpriteCompositions
{
    internal MapSpriteCompositions()
    {
    }
}

/// <summary>
/// The world-page set a screen's colouring selects.
/// </summary>
internal static partial class MapSpriteColouringSets
{
    private static readonly Dictionary<MapSpriteColouring, int> Sets = new()
    {
        [Labels] = 0,
        [DimLabels] = 1,
        [Markers] = 3,
        [DefeatedBossMarker] = 6,
        [Highlighted] = 7,
    };

    /// <summary>
    /// Markers gives 3; any colouring outside the five table entries throws instead of falling back
    /// to a default set.
    /// </summary>
    internal static int SpriteSet(MapSpriteColouring colouring)
    {
        if (!Sets.TryGetValue(colouring, out int set))
            throw new System.ArgumentOutOfRangeException(nameof(colouring), colouring, "Not a map sprite colouring.");

        return set;
    }
}
