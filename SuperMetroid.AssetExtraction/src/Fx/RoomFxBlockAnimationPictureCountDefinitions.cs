/*
 * Gives the number of distinct atlas pictures for each block animation, which ImageCount checks
 * against the frame count. Treadmills and Tourian statues have no entry here, so ImageCount throws
 * for them.
 */
using System.Collections.Frozen;
using SuperMetroid.Core.Fx;

namespace SuperMetroid.AssetExtraction.Fx;

/// <summary>Production-owned picture counts; the generic timed-artwork primitive does not implicitly invent such data.</summary>
internal static partial class RoomFxBlockAnimationPictureCountDefinitions
{
    internal static readonly FrozenDictionary<BlockAnimation, int> PictureCounts = new Dictionary<BlockAnimation, int>
    {
        [BlockAnimation.HorizontalSpikes] = 3,
        [BlockAnimation.MaridiaSandCeiling] = 4,
        [BlockAnimation.MaridiaSandFalling] = 4,
        [BlockAnimation.Lava] = 5,
        [BlockAnimation.Acid] = 5,
        [BlockAnimation.Rain] = 5,
        [BlockAnimation.Spores] = 3,
    }.ToFrozenDictionary();
}
