#region Using Directives

using System.Collections.Immutable;
using System.Linq;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.Artwork;

#endregion Using Directives

namespace SuperMetroid.Core.Rooms.LevelData;
/// <summary>
/// A block that is part of a <see cref="CollectibleBlockPairs"/>, identified by the pair and the look.
/// </summary>
public readonly partial record struct CollectiblePairBlock(CollectibleBlockPairs.Pair Pair, CollectibleLook Look) : IStateGraphNode
{
    /// <summary>
    /// The <see cref="CollectibleBlockPairs.Pair"/> the block belongs to.
    /// </summary>
    public CollectibleBlockPairs.Pair Pair { get; } = Pair;

    /// <summary>
    /// The artwork the block draws.
    /// </summary>
    public CollectibleLook Look { get; } = Look;

    /// <summary>
    /// Names both the pair and the look, so the blocks of one pair stay distinct in text.
    /// </summary>
    public override string ToString() => $"{Pair} collectible block pair's {Look} block";

    /// <summary>
    /// Every <see cref="CollectiblePairBlock"/>, in order: pair, then look.
    /// </summary>
    public static ImmutableArray<CollectiblePairBlock> All { get; } = CollectibleBlockPairs.InTurn
        .SelectMany(pair => Ensure.EveryMemberOnce(CollectibleLookKeys.ListedOrder).Select(look => new
            CollectiblePairBlock(pair, look))).ToImmutableArray();
}
