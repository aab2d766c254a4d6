using System;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The reaction tables a terrain move's slope calls index -- geemer $B3A5's contact,
/// deorem $B58E's, elec-enemy $B66A's, and the $B4E4/$B68B/$B713 shared reactions behind
/// them -- are tabled for exactly the room's grid: each hashes the block's room index
/// from the block's x and y alone, reading a placement-type word with no behaviour bit
/// and the constant number-add tile offset either direction shares. Past the grid the
/// hash is arithmetic, not validation: a block whose y exceeds the grid's indexes the
/// rows below its own, landing either on another row's tile or on a solid tile in the
/// next bank's address space, where the bank byte flags collision on its own -- a
/// behaviour bankc2 cannot attribute, since that block belongs to no room, and the
/// reaction then reads one word deeper into the row. Nothing keeps such a move on the
/// grid: the roomx bound the moves read is built from $07BF 2, 5, 8 and $07C3, with a
/// $07C3 of -1 and $07BF below 8 reading as zero -- negatives ride blocks $7E:21CA 255
/// and $07C1 257 and 512 alike.
/// </summary>
public static partial class EnemyMovePastRoom
{
    public static TBlock Meets<TBlock>(
        Position16<RoomBlocks> block,
        Func<Position16<RoomBlocks>, TBlock> beyondRoom,
        Func<TBlock, bool> reactionReadsBehaviour)
    {
        // Both delegates are checked before either runs, so a null predicate fails before
        // beyondRoom is ever called.
        Ensure.NotNull(beyondRoom);
        Ensure.NotNull(reactionReadsBehaviour);
        // beyondRoom runs exactly once per call, before the behaviour check.
        var met = beyondRoom(block);
        // Only a block whose reaction reads behaviour is refused; any other result is returned
        // unchanged, so the move past the grid goes on.
        if (reactionReadsBehaviour(met))
        {
            throw new NotSupportedException(
                $"An enemy's terrain move reached {met} at block {block}, past the room's grid, whose reaction reads " +
                "its behaviour; the behaviour there is unbounded.");
        }

        return met;
    }
}
