/*
 * Maps arm cannon cover frames to numeric frame indices: index 0 is the closed frame, and Ajar,
 * Hole and Padlock map to 1, 2 and 3. InOpeningOrder lists them in that same ascending order.
 */
using System.Collections.Generic;
using System;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.AssetExtraction.Samus;

internal static partial class SamusArmCannonCoverFrameCodec 
{
    internal const int ClosedFrame = 0;

    /// <summary>
    /// Any value other than these three throws ArgumentOutOfRangeException.
    /// </summary>
    internal static int CartridgeFrame(SamusArmCannonCoverFrame frame) => frame switch
    {
        SamusArmCannonCoverFrame.Ajar => 1,
        SamusArmCannonCoverFrame.Hole => 2,
        SamusArmCannonCoverFrame.Padlock => 3,
        _ => throw new ArgumentOutOfRangeException(nameof(frame)),
    };

    internal static IReadOnlyList<SamusArmCannonCoverFrame> InOpeningOrder { get; } =
    [
        SamusArmCannonCoverFrame.Ajar, 
        SamusArmCannonCoverFrame.Hole, 
        SamusArmCannonCoverFrame.Padlock,
    ];
}
