
namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>
/// Looks up a collision kind's reaction family and lists the reactions installed under each family.
/// </summary>
public static partial class BlockReactionFamilies
{
    /// <summary>
    /// Null when the kind's collision type carries no reaction family.
    /// </summary>
    public static BlockReactionFamily? Of(RoomCollisionType kind) => RoomCollisionTypes.Of(kind).Reactions;

    /// <summary>Installed reactions of a family, in listed order.</summary>
    public static IReadOnlyList<BlockReaction> Reactions(BlockReactionFamily family) => family switch
    {
        BlockReactionFamily.Shootable => [.. Ensure.EveryMemberOnce(ShootableReactionKeys.ListedOrder).Select(BlockReaction.Of)],
        BlockReactionFamily.Bombable => [.. Ensure.EveryMemberOnce(BombableReactionKeys.ListedOrder).Select(BlockReaction.Of)],
        BlockReactionFamily.Special => [.. Ensure.EveryMemberOnce(SpecialBlockReactionKeys.ListedOrder).Select(BlockReaction.Of)],
        BlockReactionFamily.SpecialAir => [.. Ensure.EveryMemberOnce(SpecialAirReactionKeys.ListedOrder).Select(BlockReaction.Of)],
        BlockReactionFamily.Spike => [.. Ensure.EveryMemberOnce(SpikeReactionKeys.ListedOrder).Select(BlockReaction.Of)],
        BlockReactionFamily.Grapple => [.. Ensure.EveryMemberOnce(GrappleReactionKeys.ListedOrder).Select(BlockReaction.Of)],
        _ => throw new InvalidOperationException($"Undefined reaction family {family}."),
    };

    /// <summary>
    /// Every reading for a block of this kind: the reactions of its family.
    /// Empty for kinds with no reaction family.
    /// </summary>
    public static IReadOnlyList<BlockReaction> ReadingsOf(RoomCollisionType kind)
    {
        // A kind with no family yields an empty list rather than an error. Otherwise the family's
        // reactions are copied into a fresh list.
        return Of(kind) is not { } family ? [] : [.. Reactions(family)];
    }
}
