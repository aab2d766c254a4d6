/*
 * Wraps a GrappleReaction as a BlockReaction case with the Grapple family, a key from
 * GrappleReactionKeys.Installed, and a reacting behavior.
 */
namespace SuperMetroid.Core.Rooms.LevelData;

public abstract partial record BlockReaction
{
    public sealed partial record GrappleBlockReaction(GrappleReaction Reaction) : BlockReaction
    {
        public override BlockReactionFamily Family => BlockReactionFamily.Grapple;
        public override string Key => GrappleReactionKeys.Installed.Of(Reaction);
        public override RoomBlockBehavior Behavior => RoomBlockBehavior.Reacting(Reaction);
    }
}
