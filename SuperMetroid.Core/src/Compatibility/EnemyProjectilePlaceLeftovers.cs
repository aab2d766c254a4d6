using System;
using System.Collections.Generic;
using System.Linq;

namespace SuperMetroid.Core.Compatibility;

/// <summary>The mutable snapshot that starts one frame, plus how to apply former-frame leftovers to it.</summary>
public sealed partial class EnemyProjectilePlaceLeftovers
{
    /// <summary>The dynamic state at the start of the frame.</summary>
    internal EnemyProjectileHandOver[] FromRoomBefore { get; }

    /// <summary>Makes one empty leftover buffer per place, ready to be filled during a frame.</summary>
    public EnemyProjectilePlaceLeftovers (int placeCount)
    {
        // The place count must be at least one, so every snapshot has a slot for each place index.
        FromRoomBefore = new EnemyProjectileHandOver[Ensure.BetweenInclusive(1, int.MaxValue, placeCount, nameof(placeCount))];
    }

    /// <summary>Copies the start-of-frame dynamic state for every place into this buffer.</summary>
    public void TakeOverFrom (RoomHandOver handOver)
    {
        Ensure.NotNull(handOver, nameof(handOver));
        // This reads every index below the place count, so handOver must answer for each of them.
        for (int place = 0; place < FromRoomBefore.Length; place++)
        {
            FromRoomBefore[place] = handOver.EnemyProjectile(place);
        }
    }

    /// <summary>The state a place starts this frame with: the leftover when one was left, the snapshot
    /// when none was.</summary>
    public EnemyProjectileHandOver StartOf (int place, EnemyProjectileHandOver? leftByLastProjectile) =>
        leftByLastProjectile ?? FromRoomBefore[place];

    /// <summary>Leaves each place's start state, its leftover or its snapshot, on <paramref name="handOver"/>.</summary>
    public void HandOverTo (
        RoomHandOver handOver, IReadOnlyList<EnemyProjectileHandOver?> leftByLastProjectiles)
    {
        Ensure.NotNull(handOver, nameof(handOver));
        Ensure.NotNull(leftByLastProjectiles, nameof(leftByLastProjectiles));
        // Each place needs exactly one entry, with null meaning no leftover. A shorter or longer
        // list would misalign places with snapshots.
        if (leftByLastProjectiles.Count != FromRoomBefore.Length)
        {
            throw new ArgumentException(
                $"The room has {FromRoomBefore.Length} enemy-projectile places, not {leftByLastProjectiles.Count}.",
                nameof(leftByLastProjectiles));
        }

        // Places go in index order from zero up, not in run order. The sequence is lazy, so
        // entries are read only when LeaveEnemyProjectiles enumerates it.
        handOver.LeaveEnemyProjectiles(
            Enumerable.Range(0, FromRoomBefore.Length).Select(place => StartOf(place, leftByLastProjectiles[place])));
    }
}
