/*
 * Defines nine ceiling rocks, each pairing a block in row 18 with a crumble mutation, and exposes
 * each rock's pixel X.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Kraid;

public readonly partial record struct KraidCeilingRock(RoomObjectSpawnRequest<KraidRoomMutation> Crumble)
{
    /// <summary>
    /// Converts the block to room pixels and then to that block's centre, so X is in pixels, not a
    /// block column.
    /// </summary>
    public int X => Crumble.Block.ToRoomPixels().ToBlockCentre().X;
}

public static partial class KraidCeilingRockDefinitions
{
    /// <summary>
    /// Entries are not sorted by column; each mutation matches its column's parity, except column
    /// 2, which uses the left-edge variant.
    /// </summary>
    public static IReadOnlyList<KraidCeilingRock> Rocks { get; } =
    [
        new(KraidCrumble(x: 6, KraidRoomMutation.CrumbleCeilingInEvenColumn)),
        new(KraidCrumble(x: 13, KraidRoomMutation.CrumbleCeilingInOddColumn)),
        new(KraidCrumble(x: 2, KraidRoomMutation.CrumbleCeilingAtLeftEdge)),
        new(KraidCrumble(x: 10, KraidRoomMutation.CrumbleCeilingInEvenColumn)),
        new(KraidCrumble(x: 5, KraidRoomMutation.CrumbleCeilingInOddColumn)),
        new(KraidCrumble(x: 12, KraidRoomMutation.CrumbleCeilingInEvenColumn)),
        new(KraidCrumble(x: 3, KraidRoomMutation.CrumbleCeilingInOddColumn)),
        new(KraidCrumble(x: 11, KraidRoomMutation.CrumbleCeilingInOddColumn)),
        new(KraidCrumble(x: 4, KraidRoomMutation.CrumbleCeilingInEvenColumn))
    ];

    private static RoomObjectSpawnRequest<KraidRoomMutation> KraidCrumble(int x, KraidRoomMutation mutation)
    {
        // Every rock sits in row 18; only the column varies.
        return new(new Position16<RoomBlocks>(x, 18), mutation);
    }
}
