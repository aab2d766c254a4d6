/*
 * Maps a block behavior to its Speed Booster crumble script, if it has one.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>Resolves the special blocks that run the Speed Booster crumble scripts.</summary>
internal static partial class SpeedBoosterBlocks
{
    public static bool TryResolve(
        RoomBlockBehavior behavior,
        [MaybeNullWhen(false)] out BlockReactionChange crumble)
    {
        // A behavior with no special reaction never resolves, and crumble is null.
        if (behavior.Special is not { } reaction)
        {
            crumble = null;
            return false;
        }

        // The Brinstar table is consulted only when the common table misses. On a double miss,
        // crumble is left null by TryGetValue.
        return SpeedBoosterBlockObjectDefinitions.CommonBlocks.TryGetValue(reaction, out crumble)
            || SpeedBoosterBlockObjectDefinitions.BrinstarBlocks.TryGetValue(reaction, out crumble);
    }
}
