/*
 * Maps each of the four Tourian statues to a tile window holding its block animation, a first
 * index, a tile count and a released value.
 */
using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Areas.Tourian;

namespace SuperMetroid.AssetExtraction.Fx;

[StateGraph]
internal static partial class TourianStatueTileStripDefinitions
{
    internal const int CharacterByteCount = 16;

    /// <summary>
    /// Phantoon and Kraid span 8 tiles, while Ridley and Draygon span 4. Indexing with any statue
    /// outside these four keys throws KeyNotFoundException.
    /// </summary>
    internal static readonly IReadOnlyDictionary<TourianStatue, TourianStatueTileWindow> Windows =
        new Dictionary<TourianStatue, TourianStatueTileWindow>
        {
            [TourianStatue.Phantoon] = new(BlockAnimation.TourianStatuePhantoon, First: 0, Tiles: 8, Released: 72),
            [TourianStatue.Ridley]   = new(BlockAnimation.TourianStatueRidley,  First: 24, Tiles: 4, Released: 80),
            [TourianStatue.Draygon]  = new(BlockAnimation.TourianStatueDraygon, First: 60, Tiles: 4, Released: 84),
            [TourianStatue.Kraid]    = new(BlockAnimation.TourianStatueKraid,   First: 36, Tiles: 8, Released: 88),
        };
}
