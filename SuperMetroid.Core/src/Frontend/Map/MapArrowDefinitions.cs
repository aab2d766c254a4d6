using System.Collections.Generic;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Map;

/// <summary>
/// The scroll arrows painted when part of the playfield lies past the screen
/// edge.
/// </summary>
public static partial class MapArrowDefinitions
{
    /// <summary>Which arrow points which way.</summary>
    internal static readonly IdentityTable<MapScrollDirection, MapSpriteId> ArrowPictures =
        new(new Dictionary<MapScrollDirection, MapSpriteId>
        {
            [MapScrollDirection.Left] = MapSpriteId.ArrowLeft,
            [MapScrollDirection.Right] = MapSpriteId.ArrowRight,
            [MapScrollDirection.Up] = MapSpriteId.ArrowUp,
            [MapScrollDirection.Down] = MapSpriteId.ArrowDown,
        });
}
