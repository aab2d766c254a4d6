/*
 * Fixed lengths, counted in object image updates, for each stage a collectible is shown in, from
 * visible through reveal, pickup and respawn.
 */
using SuperMetroid.Core;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>Display lengths, in object image updates.</summary>
internal static partial class CollectibleTimingDefinitions
{
    internal const int VisibleImageUpdates = 4;
    internal const int OrbBurstImageUpdates = 3;
    internal const int RevealImageUpdates = 4;
    /// <summary>
    /// Counted in image pairs, not single updates, unlike the other lengths here.
    /// </summary>
    internal const int RevealedImagePairs = 22;
    internal const int CollectedShotBlockEmptyUpdates = 176;
    internal const int RespawnImageUpdates = 4;
    internal const int PickedUpEmptyUpdates = 1;
}
