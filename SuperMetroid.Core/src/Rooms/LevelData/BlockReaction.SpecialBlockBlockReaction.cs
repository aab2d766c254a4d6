/*
 * Wraps a SpecialBlockReaction as a BlockReaction case with the Special family, a key from
 * SpecialBlockReactionKeys.Installed, and a reacting behavior.
 */
namespace SuperMetroid.Core.Rooms.LevelData;

public abstract partial record BlockReaction
{
    public sealed partial record SpecialBlockBlockReaction(SpecialBlockReaction Reaction) : BlockReaction
    {
        public override BlockReactionFamily Family => BlockReactionFamily.Special;
        public override string Key => SpecialBlockReactionKeys.Installed.Of(Reaction);
        public override RoomBlockBehavior Behavior => RoomBlockBehavior.Reacting(Reaction);
    }
}
