/*
 * Four fixed screen-pixel start positions for ending reward sprites, each paired with a Samus
 * colouring; the two head entries have smaller vertical offsets than the body entries.
 */
using System.Runtime.CompilerServices;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

internal static partial class EndingRewardStartDefinitions
{
    /// <summary>
    /// Suitless and HelmetlessHead share the suitless colouring, while SuitedBody and HelmetedHead
    /// share the suited one.
    /// </summary>
    internal static readonly EndingRewardStart Suitless =
        new(new Offset16<ScreenPixels>(120, 136), EndingSpriteColouring.SuitlessSamus);

    internal static readonly EndingRewardStart SuitedBody =
        new(new Offset16<ScreenPixels>(120, 152), EndingSpriteColouring.SuitedSamus);

    internal static readonly EndingRewardStart HelmetedHead =
        new(new Offset16<ScreenPixels>(124, 108), EndingSpriteColouring.SuitedSamus);

    internal static readonly EndingRewardStart HelmetlessHead =
        new(new Offset16<ScreenPixels>(121, 107), EndingSpriteColouring.SuitlessSamus);
}
