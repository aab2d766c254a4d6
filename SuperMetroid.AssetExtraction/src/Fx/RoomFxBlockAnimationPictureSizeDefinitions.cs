/*
 * Gives the byte length of one picture for each animation, and the source address steps by this
 * length for each picture index. Each value is a multiple of 16, one 2bpp tile per 16 bytes, so
 * Rain's 80 bytes hold five tiles.
 */
using System.Collections.Frozen;
using SuperMetroid.Core.Fx;

namespace SuperMetroid.AssetExtraction.Fx;

/// <summary>Store-owned source byte lengths; hardware sizes are not placed on the shared primitive.</summary>
internal static partial class RoomFxBlockAnimationPictureSizeDefinitions
{
    internal static readonly FrozenDictionary<BlockAnimation, int> PictureByteCounts = new Dictionary<BlockAnimation, int>
    {
        [BlockAnimation.HorizontalSpikes] = 128,
        [BlockAnimation.MaridiaSandCeiling] = 64,
        [BlockAnimation.MaridiaSandFalling] = 32,
        [BlockAnimation.Lava] = 64,
        [BlockAnimation.Acid] = 64,
        [BlockAnimation.Rain] = 80,
        [BlockAnimation.Spores] = 48,
    }.ToFrozenDictionary();
}
