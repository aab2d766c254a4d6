/*
 * Maps Kraid room events to room-object spawn requests, each pairing a block position with a room
 * mutation. ForSinkStep returns the entry for a sink step from SinkMutations.
 */
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Kraid;

public static partial class KraidObjects
{
    public static RoomObjectSpawnRequest<KraidRoomMutation> ForSinkStep(KraidSinkStep step) =>
        KraidObjectDefinitions.SinkMutations[step];
}

public static partial class KraidObjectDefinitions
{
    public static readonly RoomObjectSpawnRequest<KraidRoomMutation> LiveDeathSpikes =
        new(new Position16<RoomBlocks>(5, 27), KraidRoomMutation.CrumbleSpikes);

    /// <summary>
    /// The initializer reads the two properties once, so the list keeps one instance of each
    /// request. ClearSpikes targets block (5, 27), the same block as LiveDeathSpikes.
    /// </summary>
    public static IReadOnlyList<RoomObjectSpawnRequest<KraidRoomMutation>> DefeatedRoom { get; } =
        [ClearCeiling, ClearSpikes];

    /// <summary>
    /// The six steps crumble blocks 7–9 and 14–16 (first coordinate) at 18. Each mutation matches
    /// its column's parity: 7 odd, 8 even, 9 odd; 14 even, 15 odd, 16 even.
    /// </summary>
    public static IdentityTable<KraidSinkStep, RoomObjectSpawnRequest<KraidRoomMutation>> SinkMutations { get; } =
        new(new Dictionary<KraidSinkStep, RoomObjectSpawnRequest<KraidRoomMutation>>
        {
            [KraidSinkStep.CrumbleLeftPlatformLeft] = new(new Position16<RoomBlocks>(7, 18), KraidRoomMutation.CrumblePlatformInOddColumn),
            [KraidSinkStep.CrumbleLeftPlatformMiddle] = new(new Position16<RoomBlocks>(8, 18), KraidRoomMutation.CrumblePlatformInEvenColumn),
            [KraidSinkStep.CrumbleLeftPlatformRight] = new(new Position16<RoomBlocks>(9, 18), KraidRoomMutation.CrumblePlatformInOddColumn),
            [KraidSinkStep.CrumbleRightPlatformLeft] = new(new Position16<RoomBlocks>(14, 18), KraidRoomMutation.CrumblePlatformInEvenColumn),
            [KraidSinkStep.CrumbleRightPlatformMiddle] = new(new Position16<RoomBlocks>(15, 18), KraidRoomMutation.CrumblePlatformInOddColumn),
            [KraidSinkStep.CrumbleRightPlatformRight] = new(new Position16<RoomBlocks>(16, 18), KraidRoomMutation.CrumblePlatformInEvenColumn),
        });

    /// <summary>
    /// Unlike the static readonly field, these expression-bodied properties build a new request on
    /// every read.
    /// </summary>
    private static RoomObjectSpawnRequest<KraidRoomMutation> ClearCeiling =>
        new(new Position16<RoomBlocks>(2, 18), KraidRoomMutation.ClearCeiling);

    private static RoomObjectSpawnRequest<KraidRoomMutation> ClearSpikes =>
        new(new Position16<RoomBlocks>(5, 27), KraidRoomMutation.ClearSpikes);
}
