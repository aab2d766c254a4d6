/*
 * Constant parameters for the Maridia elevatube ride: the X Samus is held at, the start of each
 * ride keyed by entry direction, and the speed limit. The two starts mirror each other: from the
 * south at Y 2496 with velocity -1 pixel and acceleration -1/8 pixel, and from the north at Y 64
 * with both positive.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Maridia;

[StateGraphCatalog]
internal static partial class MaridiaElevatubeDefinitions
{
    internal const int SamusCenterX = 128;

    internal static readonly MaridiaElevatubeRideStart FromSouth =
        new(2496, SignedEightEight.FromPixels(-1), SignedEightEight.FromPixelFraction(-1, 8));

    internal static readonly MaridiaElevatubeRideStart FromNorth =
        new(64, SignedEightEight.FromPixels(1), SignedEightEight.FromPixelFraction(1, 8));

    internal static IReadOnlyDictionary<ElevatubeEntry, MaridiaElevatubeRideStart> RideStarts { get; } =
        new Dictionary<ElevatubeEntry, MaridiaElevatubeRideStart>
        {
            [ElevatubeEntry.FromSouth] = FromSouth,
            [ElevatubeEntry.FromNorth] = FromNorth
        };

    /// <summary>
    /// Equals 14.125 pixels per step and bounds velocity in both directions.
    /// </summary>
    internal static readonly SignedEightEight MaximumSpeed = SignedEightEight.FromPixelFraction(113, 8);
    internal static readonly Position16<RoomBlocks> RoomObjectBlock = new(1, 0);
}
