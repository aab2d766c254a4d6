/*
 * Wraps a BombableReaction as a BlockReaction case with the Bombable family, a key from
 * BombableReactionKeys.Installed, and a reacting behavior.
 */
namespace SuperMetroid.Core.Rooms.LevelData;

public abstract partial record BlockReaction
{
    public sealed partial record BombableBlockReaction(BombableReaction Reaction) : BlockReaction
    {
        public override BlockReactionFamily Family => BlockReactionFamily.Bombable;
        public override string Key => BombableReactionKeys.Installed.Of(Reaction);
        public override RoomBlockBehavior Behavior => RoomBlockBehavior.Reacting(Reaction);
    }
}
